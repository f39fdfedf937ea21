// Stand-in for Control.LogicalToDeviceUnits, which Mono's Windows Forms lacks: scales a length in
// 96-dpi pixels to the control's screen resolution.
namespace System.Windows.Forms
{
    public static class LogicalToDeviceUnitsExtension
    {
        public static int LogicalToDeviceUnits(this Control control, int value)
        {
            using (var graphics = control.CreateGraphics())
            {
                return (int)Math.Round(value * graphics.DpiX / 96f);
            }
        }
    }
}

/*
 * Names four window states; SourceSelection, value zero, is the default.
 */
namespace Ripper
{
	public enum WindowState
	{
		SourceSelection,
		TargetSelectionForAudioCD,
		TargetSelectionForLoopback,
		TargetSelectionForLineIn,
	}
}

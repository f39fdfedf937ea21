/*
 * Shows a wait dialog with a progress bar that the user cannot close. FormClosing cancels every
 * close until closingAllowed is true, and DoClose sets that flag on the UI thread before it closes
 * the form. SetProgressBarValue and DoClose may be called from another thread. Both re-enter
 * themselves through Invoke, which blocks the caller until the UI thread has run them.
 */
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Ripper
{
	public class RenderingForm : System.Windows.Forms.Form
	{
        #region Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelTrackProgress;
        private System.Windows.Forms.ProgressBar progressBar;
        #endregion
        #region Public Methods and properties

        public bool closingAllowed = false;
        private delegate void delegateDoClose();
        private delegate string delegateGetString();
        private delegate void delegateSetString(string value);
        private delegate int delegateGetInt();
        private delegate void delegateSetInt(int value);
        public void Localize(StudentLocalization.Localization LOCAL)
        {
            labelTrackProgress.Text = LOCAL.GetString("CDRIP_RENDER_WAIT", "Wait while rendering output file(s)...");
        }


        public string LabelText
        {
            set { labelTrackProgress.Text = value; }
        }
        #endregion
        #region Implementation

        public RenderingForm( int min, int max)
        {
            InitializeComponent();
            progressBar.Minimum = min;
            progressBar.Maximum = max;
            // Setting Value to 0 throws ArgumentOutOfRangeException unless min is at most 0 and
            // max is at least 0.
            progressBar.Value = 0;
            // A maximum of 1 gives a marquee bar, which moves without showing a value. Any other
            // maximum gives filled blocks.
            if (max == 1)
            {
                progressBar.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                progressBar.Style = ProgressBarStyle.Blocks;
            }
        }

        private void RenderingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While closingAllowed is false, this cancels every close, including the title-bar
            // close button.
            e.Cancel = !this.closingAllowed;
        }

        public void SetProgressBarValue(int value) 
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateSetInt(SetProgressBarValue), new object[] { value });
                return;
            }
            // The value must lie between the bar's Minimum and Maximum, or the ProgressBar throws.
            this.progressBar.Value = value;
        }
        public void DoClose()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateDoClose(DoClose));
                return;
            }
            // The flag is set before Close so that FormClosing lets this close go through.
            this.closingAllowed = true;
            this.Close();

        }
        #endregion
        #region Designer Implementation

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelTrackProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelTrackProgress
            // 
            this.labelTrackProgress.AutoSize = true;
            this.labelTrackProgress.ForeColor = System.Drawing.Color.Black;
            this.labelTrackProgress.Location = new System.Drawing.Point(208, 114);
            this.labelTrackProgress.Margin = new System.Windows.Forms.Padding(100, 0, 100, 0);
            this.labelTrackProgress.Name = "labelTrackProgress";
            this.labelTrackProgress.Size = new System.Drawing.Size(350, 25);
            this.labelTrackProgress.TabIndex = 24;
            this.labelTrackProgress.Text = "Wait while rendering output file(s)...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(136, 146);
            this.progressBar.Margin = new System.Windows.Forms.Padding(6);
            this.progressBar.Maximum = 1;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(480, 46);
            this.progressBar.TabIndex = 25;
            this.progressBar.Value = 1;
            // 
            // RenderingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(770, 298);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelTrackProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RenderingForm";
            this.Text = "Pridelio Ripping Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RenderingForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}

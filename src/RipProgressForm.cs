/*
 * Shows ripping progress with a per-track bar, a total bar and labels that callers update from
 * another thread. Each public getter and setter checks InvokeRequired and re-enters itself through
 * Invoke. The controls are therefore touched only on the UI thread, and the caller waits for the
 * result. When SetTotalProgress reaches the total bar's maximum, the form closes and disposes
 * itself without asking. Any other close, including the cancel button, goes through FormClosing,
 * which asks the user to confirm.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Ripper
{
	public class RipProgressForm : System.Windows.Forms.Form
	{
        #region Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelTrackProgress;
        private System.Windows.Forms.ProgressBar progressBarTrackProgress;
        private System.Windows.Forms.Label labelTotalProgress;
        private System.Windows.Forms.ProgressBar progressBarTotalProgress;
        #endregion
        #region Public Methods

        public RipProgressForm(int totalMin, int totalMax) 
        {
            InitializeComponent();
            progressBarTotalProgress.Minimum = totalMin;
            progressBarTotalProgress.Maximum = totalMax;
            // Value is set to 0 after the range, so totalMin must be at most 0 and totalMax at
            // least 0, or the ProgressBar throws.
            progressBarTotalProgress.Value = 0;
            progressBarTrackProgress.Minimum = 0;
            // The track bar always runs from 0 to 100, so SetTrackProgress takes a percentage.
            progressBarTrackProgress.Maximum = 100;
            progressBarTrackProgress.Value = 0;

        }

        private delegate int delegateGetInt();
        public int GetTotalProgress() 
        {
            if (this.InvokeRequired)
            {
                // Invoke returns the delegate's result as an object, hence the cast.
                return (int)this.Invoke(new delegateGetInt(GetTotalProgress));
            }
            return progressBarTotalProgress.Value;
        }

        public void Localize(StudentLocalization.Localization LOCAL)
        {
            labelTrackProgress.Text = LOCAL.GetString("CDRIP_RIPPROGRESS_INITIALIZING", "Initializing ripping operation...");
            // The total label starts at 0. Callers later write their own text through
            // SetTotalText.
            labelTotalProgress.Text = LOCAL.GetString("CDRIP_RIPPROGRESS_TOTALPROGRESS", "Total progress #1 %").Replace("#1", "0");
            buttonCancel.Text = LOCAL.GetString("CDRIP_BUTTON_CANCEL", "Cancel");
            cancelText = LOCAL.GetString("CDRIP_RIPPROGRESS_CANCEL_OPERATION", "Are you sure you want cancel the ripping operation?");
        }



        private delegate void delegateSetInt(int value);
        public void SetTotalProgress(int value) 
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateSetInt(SetTotalProgress), new object[] { value });
                return;
            }
            this.progressBarTotalProgress.Value = value;
            // The value is stored before this check, and FormClosing repeats the same comparison,
            // so a finished run closes without the cancel prompt. With totalMax 5,
            // SetTotalProgress(5) closes the form at once, while a close at 3 asks first.
            if (this.progressBarTotalProgress.Value == this.progressBarTotalProgress.Maximum)
            {
                this.Close();
                base.Dispose();
            }
        }

        public int GetTrackProgress()
        {
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new delegateGetInt(GetTrackProgress));
            }
            return progressBarTrackProgress.Value;
        }
        public void SetTrackProgress(int value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateSetInt(SetTrackProgress), new object[] {value});
                return;
            }
            // The value must stay between 0 and 100, or the ProgressBar throws.
            this.progressBarTrackProgress.Value = value;
        }

        private delegate string delegateGetString();
        public string GetTrackText()
        {
            if (this.InvokeRequired)
            {
                return (string)this.Invoke(new delegateGetString(GetTrackText));
            }
            return this.labelTrackProgress.Text;
        }
        private delegate void delegateSetString(string value);
        public void SetTrackText(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateSetString(SetTrackText), new object[]{value});
                return;
            }
            this.labelTrackProgress.Text = value;
        }

        public string GetTotalText()
        {
            if (this.InvokeRequired)
            {
                return (string)this.Invoke(new delegateGetString(GetTotalText));
            }
            return this.labelTotalProgress.Text;
        }
        public void SetTotalText(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateSetString(SetTotalText), new object[] {value});
                return;
            }
            this.labelTotalProgress.Text = value;
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Close does not end the form directly. FormClosing decides whether to ask the user
            // and may cancel the close.
            this.Close();
        }

        private string cancelText = "Are you sure you want cancel the ripping operation?";
        private void RipProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A full total bar means the work has finished, so the close goes ahead without a
            // prompt.
            if (this.progressBarTotalProgress.Value == this.progressBarTotalProgress.Maximum)
                return;
            // A No answer keeps the form open. A Yes answer disposes the form inside
            // DoYouWantToCancel and lets the close go on.
            if (!DoYouWantToCancel())
                e.Cancel = true;
        }

        private bool DoYouWantToCancel()
        {
            // The dialog caption is the form's own title. cancelText holds the English default
            // until Localize replaces it.
            if (MessageBox.Show(cancelText, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Dispose(true);
                return true;
            }
            return false;
        }
        #endregion
        #region Designer Implementation
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelTrackProgress = new System.Windows.Forms.Label();
            this.progressBarTrackProgress = new System.Windows.Forms.ProgressBar();
            this.labelTotalProgress = new System.Windows.Forms.Label();
            this.progressBarTotalProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCancel.Location = new System.Drawing.Point(288, 228);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(150, 46);
            this.buttonCancel.TabIndex = 25;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelTrackProgress
            // 
            this.labelTrackProgress.AutoSize = true;
            this.labelTrackProgress.ForeColor = System.Drawing.Color.Black;
            this.labelTrackProgress.Location = new System.Drawing.Point(24, 18);
            this.labelTrackProgress.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelTrackProgress.Name = "labelTrackProgress";
            this.labelTrackProgress.Size = new System.Drawing.Size(292, 25);
            this.labelTrackProgress.TabIndex = 24;
            this.labelTrackProgress.Text = "Initializing ripping operation...";
            // 
            // progressBarTrackProgress
            // 
            this.progressBarTrackProgress.Location = new System.Drawing.Point(24, 50);
            this.progressBarTrackProgress.Margin = new System.Windows.Forms.Padding(6);
            this.progressBarTrackProgress.Maximum = 14;
            this.progressBarTrackProgress.Name = "progressBarTrackProgress";
            this.progressBarTrackProgress.Size = new System.Drawing.Size(722, 46);
            this.progressBarTrackProgress.TabIndex = 26;
            this.progressBarTrackProgress.Value = 6;
            // 
            // labelTotalProgress
            // 
            this.labelTotalProgress.AutoSize = true;
            this.labelTotalProgress.ForeColor = System.Drawing.Color.Black;
            this.labelTotalProgress.Location = new System.Drawing.Point(24, 114);
            this.labelTotalProgress.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelTotalProgress.Name = "labelTotalProgress";
            this.labelTotalProgress.Size = new System.Drawing.Size(187, 25);
            this.labelTotalProgress.TabIndex = 24;
            this.labelTotalProgress.Text = "Total progress 0%";
            // 
            // progressBarTotalProgress
            // 
            this.progressBarTotalProgress.Location = new System.Drawing.Point(24, 146);
            this.progressBarTotalProgress.Margin = new System.Windows.Forms.Padding(6);
            this.progressBarTotalProgress.Maximum = 14;
            this.progressBarTotalProgress.Name = "progressBarTotalProgress";
            this.progressBarTotalProgress.Size = new System.Drawing.Size(722, 46);
            this.progressBarTotalProgress.TabIndex = 26;
            this.progressBarTotalProgress.Value = 6;
            // 
            // RipProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(770, 298);
            this.Controls.Add(this.progressBarTotalProgress);
            this.Controls.Add(this.progressBarTrackProgress);
            this.Controls.Add(this.labelTotalProgress);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelTrackProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RipProgressForm";
            this.Text = "Pridelio Ripping Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RipProgressForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}

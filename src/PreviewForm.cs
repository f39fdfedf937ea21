/*
 * Shows a dialog that counts through a track preview in one-second steps and closes itself when
 * the count reaches the track length. The constructor stores the track number and length, draws
 * the label once and starts a one-second timer. Each tick advances the position and redraws the
 * label through UpdateTimeLabel. The close button and the end of the track both close and dispose
 * the form, and disposing also disposes the timer.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Ripper
{
	public class PreviewForm : System.Windows.Forms.Form
	{
		#region Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label labelPlayText;
        #endregion
        #region Public Methods
        public void Localize(StudentLocalization.Localization LOCAL)
        {
            buttonClose.Text = LOCAL.GetString("stCloseText", "Close");
            labelPlayText.Text = LOCAL.GetString("CDRIP_PREVIEW_INITPLAY", "Initializing track play...");
            // Each tick fills in this template. Until Localize sets it, playText stays empty and
            // UpdateTimeLabel writes an empty label.
            playText = LOCAL.GetString("CDRIP_PREVIEW_PLAYTEXT", "Playing Track #1 at #2:#3:#4 of #5:#6:#7");
        }
        #endregion

        #region Implementation
        private System.Windows.Forms.Timer timer = new Timer();
        private string playText = "";
        private int trackId = 0;
        private int trackLengthMs = 0;
        private int currentTrackPositionMs = 0;
        public PreviewForm(int trackId, int trackLengthMs) 
        {
            InitializeComponent();
            this.trackId = trackId;
            this.trackLengthMs = trackLengthMs;
            this.currentTrackPositionMs = 0; 
            // This runs before any Localize call can happen, so with the empty template it clears
            // the designer text. The first tick after Localize shows the real text.
            UpdateTimeLabel();
            
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            this.currentTrackPositionMs += 1000;
            // The position moves only in whole seconds, so the form closes on the first tick at or
            // past the length. With 3500 ms the label shows 00:00:01 to 00:00:03, and the tick at
            // 4000 closes the form.
            if (this.currentTrackPositionMs >= this.trackLengthMs)
            {
                this.Close();
                this.Dispose(true);
                return;    
            }
            UpdateTimeLabel();
        }

        private void UpdateTimeLabel()
        {
            // Only the Hours, Minutes and Seconds components are shown, so milliseconds are
            // dropped: 185500 ms becomes 00:03:05.
            TimeSpan trackLength = new TimeSpan(0, 0, 0, 0, this.trackLengthMs);
            TimeSpan currentTrackPosition = new TimeSpan(0, 0, 0, 0, this.currentTrackPositionMs);
            // Each placeholder from #1 to #7 is replaced in turn, and the two-digit "00" format
            // pads single digits, so 5 seconds shows as 05.
            string text = playText.Replace("#1", trackId.ToString());
            text = text.Replace("#2", currentTrackPosition.Hours.ToString("00"));
            text = text.Replace("#3", currentTrackPosition.Minutes.ToString("00"));
            text = text.Replace("#4", currentTrackPosition.Seconds.ToString("00"));
            text = text.Replace("#5", trackLength.Hours.ToString("00"));
            text = text.Replace("#6", trackLength.Minutes.ToString("00"));
            text = text.Replace("#7", trackLength.Seconds.ToString("00"));
            this.labelPlayText.Text = text;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose(true);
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
            if (disposing)
            {
                // Disposing the timer here stops any further ticks once the form has been
                // disposed.
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPlayText = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPlayText
            // 
            this.labelPlayText.AutoSize = true;
            this.labelPlayText.ForeColor = System.Drawing.Color.Black;
            this.labelPlayText.Location = new System.Drawing.Point(24, 18);
            this.labelPlayText.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelPlayText.Name = "labelPlayText";
            this.labelPlayText.Size = new System.Drawing.Size(179, 25);
            this.labelPlayText.TabIndex = 22;
            this.labelPlayText.Text = "Playing Track 6...";
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonClose.Location = new System.Drawing.Point(226, 52);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(6);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(150, 46);
            this.buttonClose.TabIndex = 23;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // PreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(594, 108);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelPlayText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreviewForm";
            this.Text = "Pridelio Ripping Tool";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}

/*
 * Shows a recording dialog whose one-second counter starts as soon as the form is created. Each
 * tick writes the current count into the localized template and then increments it, and GetLength
 * turns the count into milliseconds for the caller. The pause button only raises eventPauseClicked
 * to its subscribers. The stop button closes and disposes the form, which also disposes the timer.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Ripper
{
	public class RecordForm : System.Windows.Forms.Form
	{
        #region Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonPauseRecording;
        private System.Windows.Forms.Label labelRecordText;
        private System.Windows.Forms.Button buttonEndRecording;
        #endregion
        #region Public Methods and Events
        public event delegatePauseClicked eventPauseClicked = null;
        public delegate void delegatePauseClicked();
        public void Localize(StudentLocalization.Localization LOCAL)
        {
            labelRecordText.Text = LOCAL.GetString("CDRIP_RECORD_RECORDING", "Recording...");
            buttonPauseRecording.Text = LOCAL.GetString("ACT_BTN_PAUSE", "Pause");
            buttonEndRecording.Text = LOCAL.GetString("tooltipStop", "Stop");
            // Until this template is set, each tick writes an empty label.
            recordText = LOCAL.GetString("CDRIP_RECORD_RECORING_AT", "Recording at #1 seconds");
        }
        public int GetLength
        {
            // This adds one to the count, so after three ticks (counter 3, label last showing 2
            // seconds) it returns 4000.
            get { return (counter + 1) * 1000; }
        }
        #endregion
        #region Implementation
        private System.Windows.Forms.Timer timer = new Timer();
        private string recordText = "";
        private int counter = 0;
        public RecordForm()
        {
            InitializeComponent();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The label shows the count before the increment, so the first tick shows 0.
            labelRecordText.Text = recordText.Replace("#1", counter.ToString());
            this.counter++;
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            // The event is raised only when something has subscribed. The designer leaves this
            // button hidden.
            if (this.eventPauseClicked != null)
            {
                this.eventPauseClicked();
            }
        }

        private void buttonEndRecording_Click(object sender, EventArgs e)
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
                // Disposing the timer here stops the counting once the stop button has disposed
                // the form.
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
            this.labelRecordText = new System.Windows.Forms.Label();
            this.buttonPauseRecording = new System.Windows.Forms.Button();
            this.buttonEndRecording = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelRecordText
            // 
            this.labelRecordText.AutoSize = true;
            this.labelRecordText.ForeColor = System.Drawing.Color.Black;
            this.labelRecordText.Location = new System.Drawing.Point(24, 18);
            this.labelRecordText.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelRecordText.Name = "labelRecordText";
            this.labelRecordText.Size = new System.Drawing.Size(128, 25);
            this.labelRecordText.TabIndex = 22;
            this.labelRecordText.Text = "Recording...";
            // 
            // buttonPauseRecording
            // 
            this.buttonPauseRecording.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonPauseRecording.Location = new System.Drawing.Point(226, 52);
            this.buttonPauseRecording.Margin = new System.Windows.Forms.Padding(6);
            this.buttonPauseRecording.Name = "buttonPauseRecording";
            this.buttonPauseRecording.Size = new System.Drawing.Size(150, 46);
            this.buttonPauseRecording.TabIndex = 23;
            this.buttonPauseRecording.Text = "&Pause";
            this.buttonPauseRecording.UseVisualStyleBackColor = false;
            this.buttonPauseRecording.Visible = false;
            this.buttonPauseRecording.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonEndRecording
            // 
            this.buttonEndRecording.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonEndRecording.Location = new System.Drawing.Point(388, 52);
            this.buttonEndRecording.Margin = new System.Windows.Forms.Padding(6);
            this.buttonEndRecording.Name = "buttonEndRecording";
            this.buttonEndRecording.Size = new System.Drawing.Size(150, 46);
            this.buttonEndRecording.TabIndex = 23;
            this.buttonEndRecording.Text = "&Stop";
            this.buttonEndRecording.UseVisualStyleBackColor = false;
            this.buttonEndRecording.Click += new System.EventHandler(this.buttonEndRecording_Click);
            // 
            // RecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(594, 108);
            this.Controls.Add(this.buttonEndRecording);
            this.Controls.Add(this.buttonPauseRecording);
            this.Controls.Add(this.labelRecordText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecordForm";
            this.Text = "Pridelio Ripping Tool";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}

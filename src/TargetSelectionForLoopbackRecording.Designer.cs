using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ripper
{
	partial class TargetSelectionForLoopbackRecording
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TargetSelectionForLoopbackRecording));
			this.groupBoxTargetSelections = new System.Windows.Forms.GroupBox();
			this.labelInfoText = new System.Windows.Forms.Label();
			this.radioButtonMP3 = new System.Windows.Forms.RadioButton();
			this.radioButtonWMA = new System.Windows.Forms.RadioButton();
			this.radioButtonWAV = new System.Windows.Forms.RadioButton();
			this.radioButtonMFF = new System.Windows.Forms.RadioButton();
			this.labelSaveFormat = new System.Windows.Forms.Label();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.labelTargetFile = new System.Windows.Forms.Label();
			this.labelTargetText = new System.Windows.Forms.Label();
			this.toolTipTargetFile = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxTargetSelections.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxTargetSelections
			// 
			this.groupBoxTargetSelections.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxTargetSelections.Controls.Add(this.labelInfoText);
			this.groupBoxTargetSelections.Controls.Add(this.radioButtonMP3);
			this.groupBoxTargetSelections.Controls.Add(this.radioButtonWMA);
			this.groupBoxTargetSelections.Controls.Add(this.radioButtonWAV);
			this.groupBoxTargetSelections.Controls.Add(this.radioButtonMFF);
			this.groupBoxTargetSelections.Controls.Add(this.labelSaveFormat);
			this.groupBoxTargetSelections.Controls.Add(this.buttonBrowse);
			this.groupBoxTargetSelections.Controls.Add(this.labelTargetFile);
			this.groupBoxTargetSelections.Controls.Add(this.labelTargetText);
			this.groupBoxTargetSelections.ForeColor = System.Drawing.Color.Black;
			this.groupBoxTargetSelections.Location = new System.Drawing.Point(6, 6);
			this.groupBoxTargetSelections.Margin = new System.Windows.Forms.Padding(6);
			this.groupBoxTargetSelections.Name = "groupBoxTargetSelections";
			this.groupBoxTargetSelections.Padding = new System.Windows.Forms.Padding(6);
			this.groupBoxTargetSelections.Size = new System.Drawing.Size(654, 550);
			this.groupBoxTargetSelections.TabIndex = 13;
			this.groupBoxTargetSelections.TabStop = false;
			this.groupBoxTargetSelections.Text = "Target Selections";
			// 
			// labelInfoText
			// 
			this.labelInfoText.AutoSize = true;
			this.labelInfoText.BackColor = System.Drawing.Color.Transparent;
			this.labelInfoText.ForeColor = System.Drawing.Color.Black;
			this.labelInfoText.Location = new System.Drawing.Point(14, 32);
			this.labelInfoText.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelInfoText.Name = "labelInfoText";
			this.labelInfoText.Size = new System.Drawing.Size(537, 100);
			this.labelInfoText.TabIndex = 14;
			this.labelInfoText.Text = resources.GetString("labelInfoText.Text");
			// 
			// radioButtonMP3
			// 
			this.radioButtonMP3.AutoSize = true;
			this.radioButtonMP3.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonMP3.ForeColor = System.Drawing.Color.Black;
			this.radioButtonMP3.Location = new System.Drawing.Point(20, 348);
			this.radioButtonMP3.Margin = new System.Windows.Forms.Padding(6);
			this.radioButtonMP3.Name = "radioButtonMP3";
			this.radioButtonMP3.Size = new System.Drawing.Size(87, 29);
			this.radioButtonMP3.TabIndex = 13;
			this.radioButtonMP3.Text = "MP3";
			this.radioButtonMP3.UseVisualStyleBackColor = false;
			this.radioButtonMP3.CheckedChanged += new System.EventHandler(this.radioButtonMP3_CheckedChanged);
			// 
			// radioButtonWMA
			// 
			this.radioButtonWMA.AutoSize = true;
			this.radioButtonWMA.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonWMA.ForeColor = System.Drawing.Color.Black;
			this.radioButtonWMA.Location = new System.Drawing.Point(20, 302);
			this.radioButtonWMA.Margin = new System.Windows.Forms.Padding(6);
			this.radioButtonWMA.Name = "radioButtonWMA";
			this.radioButtonWMA.Size = new System.Drawing.Size(95, 29);
			this.radioButtonWMA.TabIndex = 12;
			this.radioButtonWMA.Text = "WMA";
			this.radioButtonWMA.UseVisualStyleBackColor = false;
			this.radioButtonWMA.CheckedChanged += new System.EventHandler(this.radioButtonWMA_CheckedChanged);
			// 
			// radioButtonWAV
			// 
			this.radioButtonWAV.AutoSize = true;
			this.radioButtonWAV.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonWAV.ForeColor = System.Drawing.Color.Black;
			this.radioButtonWAV.Location = new System.Drawing.Point(20, 256);
			this.radioButtonWAV.Margin = new System.Windows.Forms.Padding(6);
			this.radioButtonWAV.Name = "radioButtonWAV";
			this.radioButtonWAV.Size = new System.Drawing.Size(91, 29);
			this.radioButtonWAV.TabIndex = 11;
			this.radioButtonWAV.Text = "WAV";
			this.radioButtonWAV.UseVisualStyleBackColor = false;
			this.radioButtonWAV.CheckedChanged += new System.EventHandler(this.radioButtonWAV_CheckedChanged);
			// 
			// radioButtonMFF
			// 
			this.radioButtonMFF.AutoSize = true;
			this.radioButtonMFF.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonMFF.Checked = true;
			this.radioButtonMFF.ForeColor = System.Drawing.Color.Black;
			this.radioButtonMFF.Location = new System.Drawing.Point(20, 210);
			this.radioButtonMFF.Margin = new System.Windows.Forms.Padding(6);
			this.radioButtonMFF.Name = "radioButtonMFF";
			this.radioButtonMFF.Size = new System.Drawing.Size(87, 29);
			this.radioButtonMFF.TabIndex = 4;
			this.radioButtonMFF.TabStop = true;
			this.radioButtonMFF.Text = "MFF";
			this.radioButtonMFF.UseVisualStyleBackColor = false;
			this.radioButtonMFF.CheckedChanged += new System.EventHandler(this.radioButtonMFF_CheckedChanged);
			// 
			// labelSaveFormat
			// 
			this.labelSaveFormat.AutoSize = true;
			this.labelSaveFormat.ForeColor = System.Drawing.Color.Black;
			this.labelSaveFormat.Location = new System.Drawing.Point(12, 178);
			this.labelSaveFormat.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelSaveFormat.Name = "labelSaveFormat";
			this.labelSaveFormat.Size = new System.Drawing.Size(127, 25);
			this.labelSaveFormat.TabIndex = 4;
			this.labelSaveFormat.Text = "Save format";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.buttonBrowse.ForeColor = System.Drawing.Color.Black;
			this.buttonBrowse.Location = new System.Drawing.Point(20, 480);
			this.buttonBrowse.Margin = new System.Windows.Forms.Padding(6);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(162, 48);
			this.buttonBrowse.TabIndex = 10;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.UseVisualStyleBackColor = false;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelTargetFile
			// 
			this.labelTargetFile.AutoSize = true;
			this.labelTargetFile.BackColor = System.Drawing.Color.Transparent;
			this.labelTargetFile.ForeColor = System.Drawing.Color.Black;
			this.labelTargetFile.Location = new System.Drawing.Point(14, 448);
			this.labelTargetFile.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelTargetFile.Name = "labelTargetFile";
			this.labelTargetFile.Size = new System.Drawing.Size(219, 25);
			this.labelTargetFile.TabIndex = 9;
			this.labelTargetFile.Text = "C:\\My Rips\\MyRip.mff";
			// 
			// labelTargetText
			// 
			this.labelTargetText.AutoSize = true;
			this.labelTargetText.ForeColor = System.Drawing.Color.Black;
			this.labelTargetText.Location = new System.Drawing.Point(14, 422);
			this.labelTargetText.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.labelTargetText.Name = "labelTargetText";
			this.labelTargetText.Size = new System.Drawing.Size(115, 25);
			this.labelTargetText.TabIndex = 9;
			this.labelTargetText.Text = "Target File";
			// 
			// TargetSelectionForLoopbackRecording
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBoxTargetSelections);
			this.Margin = new System.Windows.Forms.Padding(6);
			this.Name = "TargetSelectionForLoopbackRecording";
			this.Size = new System.Drawing.Size(674, 564);
			this.groupBoxTargetSelections.ResumeLayout(false);
			this.groupBoxTargetSelections.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private GroupBox groupBoxTargetSelections;
		private Label labelInfoText;
		private RadioButton radioButtonMP3;
		private RadioButton radioButtonWMA;
		private RadioButton radioButtonWAV;
		private RadioButton radioButtonMFF;
		private Label labelSaveFormat;
		private Button buttonBrowse;
		private Label labelTargetText;
		private Label labelTargetFile;
		private ToolTip toolTipTargetFile;
	}
}

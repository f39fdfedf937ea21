using System;

namespace Ripper
{
    partial class TargetSelectionForAudioCD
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
            this.groupBoxTargetSelections = new System.Windows.Forms.GroupBox();
            this.panelTracks = new System.Windows.Forms.Panel();
            this.checkBoxRipToSingleFile = new System.Windows.Forms.CheckBox();
            this.checkBoxSelectAllTracks = new System.Windows.Forms.CheckBox();
            this.checkBoxCreateBookmarks = new System.Windows.Forms.CheckBox();
            this.labelTrackPrefix = new System.Windows.Forms.Label();
            this.textBoxPrefix = new System.Windows.Forms.TextBox();
            this.labelSelectTracksToRip = new System.Windows.Forms.Label();
            this.radioButtonMP3 = new System.Windows.Forms.RadioButton();
            this.radioButtonWMA = new System.Windows.Forms.RadioButton();
            this.radioButtonWAV = new System.Windows.Forms.RadioButton();
            this.radioButtonMFF = new System.Windows.Forms.RadioButton();
            this.labelSaveFormat = new System.Windows.Forms.Label();
            this.buttonBrowserFolder = new System.Windows.Forms.Button();
            this.labelRipTargetFolder = new System.Windows.Forms.Label();
            this.labelRipTargetFolderText = new System.Windows.Forms.Label();
            this.toolTipTargetFolder = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxTargetSelections.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTargetSelections
            // 
            this.groupBoxTargetSelections.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTargetSelections.Controls.Add(this.panelTracks);
            this.groupBoxTargetSelections.Controls.Add(this.checkBoxRipToSingleFile);
            this.groupBoxTargetSelections.Controls.Add(this.checkBoxSelectAllTracks);
            this.groupBoxTargetSelections.Controls.Add(this.checkBoxCreateBookmarks);
            this.groupBoxTargetSelections.Controls.Add(this.labelTrackPrefix);
            this.groupBoxTargetSelections.Controls.Add(this.textBoxPrefix);
            this.groupBoxTargetSelections.Controls.Add(this.labelSelectTracksToRip);
            this.groupBoxTargetSelections.Controls.Add(this.radioButtonMP3);
            this.groupBoxTargetSelections.Controls.Add(this.radioButtonWMA);
            this.groupBoxTargetSelections.Controls.Add(this.radioButtonWAV);
            this.groupBoxTargetSelections.Controls.Add(this.radioButtonMFF);
            this.groupBoxTargetSelections.Controls.Add(this.labelSaveFormat);
            this.groupBoxTargetSelections.Controls.Add(this.buttonBrowserFolder);
            this.groupBoxTargetSelections.Controls.Add(this.labelRipTargetFolder);
            this.groupBoxTargetSelections.Controls.Add(this.labelRipTargetFolderText);
            this.groupBoxTargetSelections.ForeColor = System.Drawing.Color.Black;
            this.groupBoxTargetSelections.Location = new System.Drawing.Point(6, 6);
            this.groupBoxTargetSelections.Margin = new System.Windows.Forms.Padding(6);
            this.groupBoxTargetSelections.Name = "groupBoxTargetSelections";
            this.groupBoxTargetSelections.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxTargetSelections.Size = new System.Drawing.Size(680, 958);
            this.groupBoxTargetSelections.TabIndex = 14;
            this.groupBoxTargetSelections.TabStop = false;
            this.groupBoxTargetSelections.Text = "Target Selections";
            // 
            // panelTracks
            // 
            this.panelTracks.AutoScroll = true;
            this.panelTracks.Location = new System.Drawing.Point(14, 66);
            this.panelTracks.Margin = new System.Windows.Forms.Padding(6);
            this.panelTracks.Name = "panelTracks";
            this.panelTracks.Size = new System.Drawing.Size(654, 272);
            this.panelTracks.TabIndex = 45;
            // 
            // checkBoxRipToSingleFile
            // 
            this.checkBoxRipToSingleFile.AutoSize = true;
            this.checkBoxRipToSingleFile.Checked = true;
            this.checkBoxRipToSingleFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRipToSingleFile.Enabled = false;
            this.checkBoxRipToSingleFile.ForeColor = System.Drawing.Color.Black;
            this.checkBoxRipToSingleFile.Location = new System.Drawing.Point(16, 874);
            this.checkBoxRipToSingleFile.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxRipToSingleFile.Name = "checkBoxRipToSingleFile";
            this.checkBoxRipToSingleFile.Size = new System.Drawing.Size(197, 29);
            this.checkBoxRipToSingleFile.TabIndex = 44;
            this.checkBoxRipToSingleFile.Text = "Rip to single file";
            this.checkBoxRipToSingleFile.UseVisualStyleBackColor = true;
            // 
            // checkBoxSelectAllTracks
            // 
            this.checkBoxSelectAllTracks.AutoSize = true;
            this.checkBoxSelectAllTracks.Checked = true;
            this.checkBoxSelectAllTracks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelectAllTracks.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSelectAllTracks.Location = new System.Drawing.Point(114, 350);
            this.checkBoxSelectAllTracks.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxSelectAllTracks.Name = "checkBoxSelectAllTracks";
            this.checkBoxSelectAllTracks.Size = new System.Drawing.Size(134, 29);
            this.checkBoxSelectAllTracks.TabIndex = 43;
            this.checkBoxSelectAllTracks.Text = "Select All";
            this.checkBoxSelectAllTracks.UseVisualStyleBackColor = true;
            this.checkBoxSelectAllTracks.CheckedChanged += new System.EventHandler(this.checkBoxSelectAllTracks_CheckedChanged);
            // 
            // checkBoxCreateBookmarks
            // 
            this.checkBoxCreateBookmarks.AutoSize = true;
            this.checkBoxCreateBookmarks.Checked = true;
            this.checkBoxCreateBookmarks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCreateBookmarks.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCreateBookmarks.Location = new System.Drawing.Point(18, 914);
            this.checkBoxCreateBookmarks.Margin = new System.Windows.Forms.Padding(6);
            this.checkBoxCreateBookmarks.Name = "checkBoxCreateBookmarks";
            this.checkBoxCreateBookmarks.Size = new System.Drawing.Size(250, 29);
            this.checkBoxCreateBookmarks.TabIndex = 30;
            this.checkBoxCreateBookmarks.Text = "Automatic bookmarks";
            this.checkBoxCreateBookmarks.UseVisualStyleBackColor = true;
            // 
            // labelTrackPrefix
            // 
            this.labelTrackPrefix.AutoSize = true;
            this.labelTrackPrefix.ForeColor = System.Drawing.Color.Black;
            this.labelTrackPrefix.Location = new System.Drawing.Point(10, 542);
            this.labelTrackPrefix.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelTrackPrefix.Name = "labelTrackPrefix";
            this.labelTrackPrefix.Size = new System.Drawing.Size(125, 25);
            this.labelTrackPrefix.TabIndex = 29;
            this.labelTrackPrefix.Text = "Track prefix";
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.Location = new System.Drawing.Point(16, 574);
            this.textBoxPrefix.Margin = new System.Windows.Forms.Padding(6);
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Size = new System.Drawing.Size(648, 31);
            this.textBoxPrefix.TabIndex = 28;
            // 
            // labelSelectTracksToRip
            // 
            this.labelSelectTracksToRip.AutoSize = true;
            this.labelSelectTracksToRip.ForeColor = System.Drawing.Color.Black;
            this.labelSelectTracksToRip.Location = new System.Drawing.Point(12, 32);
            this.labelSelectTracksToRip.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelSelectTracksToRip.Name = "labelSelectTracksToRip";
            this.labelSelectTracksToRip.Size = new System.Drawing.Size(190, 25);
            this.labelSelectTracksToRip.TabIndex = 21;
            this.labelSelectTracksToRip.Text = "Select tracks to rip";
            // 
            // radioButtonMP3
            // 
            this.radioButtonMP3.AutoSize = true;
            this.radioButtonMP3.ForeColor = System.Drawing.Color.Black;
            this.radioButtonMP3.Location = new System.Drawing.Point(18, 810);
            this.radioButtonMP3.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonMP3.Name = "radioButtonMP3";
            this.radioButtonMP3.Size = new System.Drawing.Size(87, 29);
            this.radioButtonMP3.TabIndex = 13;
            this.radioButtonMP3.Text = "MP3";
            this.radioButtonMP3.UseVisualStyleBackColor = true;
            this.radioButtonMP3.CheckedChanged += new System.EventHandler(this.radioButtonMP3_CheckedChanged);
            // 
            // radioButtonWMA
            // 
            this.radioButtonWMA.AutoSize = true;
            this.radioButtonWMA.ForeColor = System.Drawing.Color.Black;
            this.radioButtonWMA.Location = new System.Drawing.Point(18, 764);
            this.radioButtonWMA.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonWMA.Name = "radioButtonWMA";
            this.radioButtonWMA.Size = new System.Drawing.Size(95, 29);
            this.radioButtonWMA.TabIndex = 12;
            this.radioButtonWMA.Text = "WMA";
            this.radioButtonWMA.UseVisualStyleBackColor = true;
            this.radioButtonWMA.CheckedChanged += new System.EventHandler(this.radioButtonWMA_CheckedChanged);
            // 
            // radioButtonWAV
            // 
            this.radioButtonWAV.AutoSize = true;
            this.radioButtonWAV.ForeColor = System.Drawing.Color.Black;
            this.radioButtonWAV.Location = new System.Drawing.Point(18, 718);
            this.radioButtonWAV.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonWAV.Name = "radioButtonWAV";
            this.radioButtonWAV.Size = new System.Drawing.Size(91, 29);
            this.radioButtonWAV.TabIndex = 11;
            this.radioButtonWAV.Text = "WAV";
            this.radioButtonWAV.UseVisualStyleBackColor = true;
            this.radioButtonWAV.CheckedChanged += new System.EventHandler(this.radioButtonWAV_CheckedChanged);
            // 
            // radioButtonMFF
            // 
            this.radioButtonMFF.AutoSize = true;
            this.radioButtonMFF.Checked = true;
            this.radioButtonMFF.ForeColor = System.Drawing.Color.Black;
            this.radioButtonMFF.Location = new System.Drawing.Point(18, 672);
            this.radioButtonMFF.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonMFF.Name = "radioButtonMFF";
            this.radioButtonMFF.Size = new System.Drawing.Size(87, 29);
            this.radioButtonMFF.TabIndex = 4;
            this.radioButtonMFF.TabStop = true;
            this.radioButtonMFF.Text = "MFF";
            this.radioButtonMFF.UseVisualStyleBackColor = true;
            this.radioButtonMFF.CheckedChanged += new System.EventHandler(this.radioButtonMFF_CheckedChanged);
            // 
            // labelSaveFormat
            // 
            this.labelSaveFormat.AutoSize = true;
            this.labelSaveFormat.ForeColor = System.Drawing.Color.Black;
            this.labelSaveFormat.Location = new System.Drawing.Point(10, 640);
            this.labelSaveFormat.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelSaveFormat.Name = "labelSaveFormat";
            this.labelSaveFormat.Size = new System.Drawing.Size(127, 25);
            this.labelSaveFormat.TabIndex = 4;
            this.labelSaveFormat.Text = "Save format";
            // 
            // buttonBrowserFolder
            // 
            this.buttonBrowserFolder.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonBrowserFolder.ForeColor = System.Drawing.Color.Black;
            this.buttonBrowserFolder.Location = new System.Drawing.Point(10, 474);
            this.buttonBrowserFolder.Margin = new System.Windows.Forms.Padding(6);
            this.buttonBrowserFolder.Name = "buttonBrowserFolder";
            this.buttonBrowserFolder.Size = new System.Drawing.Size(162, 48);
            this.buttonBrowserFolder.TabIndex = 10;
            this.buttonBrowserFolder.Text = "Browse...";
            this.buttonBrowserFolder.UseVisualStyleBackColor = false;
            this.buttonBrowserFolder.Click += new System.EventHandler(this.buttonBrowserFolder_Click);
            // 
            // labelRipTargetFolder
            // 
            this.labelRipTargetFolder.AutoSize = true;
            this.labelRipTargetFolder.ForeColor = System.Drawing.Color.Black;
            this.labelRipTargetFolder.Location = new System.Drawing.Point(12, 442);
            this.labelRipTargetFolder.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelRipTargetFolder.Name = "labelRipTargetFolder";
            this.labelRipTargetFolder.Size = new System.Drawing.Size(39, 25);
            this.labelRipTargetFolder.TabIndex = 9;
            this.labelRipTargetFolder.Text = "C:\\";
            // 
            // labelRipTargetFolderText
            // 
            this.labelRipTargetFolderText.AutoSize = true;
            this.labelRipTargetFolderText.ForeColor = System.Drawing.Color.Black;
            this.labelRipTargetFolderText.Location = new System.Drawing.Point(10, 416);
            this.labelRipTargetFolderText.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelRipTargetFolderText.Name = "labelRipTargetFolderText";
            this.labelRipTargetFolderText.Size = new System.Drawing.Size(141, 25);
            this.labelRipTargetFolderText.TabIndex = 9;
            this.labelRipTargetFolderText.Text = "Target Folder";
            // 
            // TargetSelectionForAudioCD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxTargetSelections);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "TargetSelectionForAudioCD";
            this.Size = new System.Drawing.Size(692, 978);
            this.groupBoxTargetSelections.ResumeLayout(false);
            this.groupBoxTargetSelections.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTargetSelections;
        private System.Windows.Forms.RadioButton radioButtonMP3;
        private System.Windows.Forms.RadioButton radioButtonWMA;
        private System.Windows.Forms.RadioButton radioButtonWAV;
        private System.Windows.Forms.RadioButton radioButtonMFF;
        private System.Windows.Forms.Label labelSaveFormat;
        private System.Windows.Forms.Button buttonBrowserFolder;
        private System.Windows.Forms.Label labelRipTargetFolderText;
        private System.Windows.Forms.Label labelSelectTracksToRip;
        private System.Windows.Forms.CheckBox checkBoxCreateBookmarks;
        private System.Windows.Forms.Label labelTrackPrefix;
        private System.Windows.Forms.TextBox textBoxPrefix;
        private System.Windows.Forms.CheckBox checkBoxSelectAllTracks;
        private System.Windows.Forms.CheckBox checkBoxRipToSingleFile;
        private System.Windows.Forms.Panel panelTracks;
        private System.Windows.Forms.Label labelRipTargetFolder;
        private System.Windows.Forms.ToolTip toolTipTargetFolder;
    }
}

/*
 * Lets the user pick an output path and audio format for a recording, and hands them back through
 * TargetFilename and RipTargetFormat. The chosen path is stored only in labelTargetFile's text. It
 * can be changed by the constructor default, by TargetPath, by the Browse dialog or by a format
 * button, and each of these also resets the tooltip to the full path. Checking a format button
 * rewrites the path's extension. Browse takes its file filter from whichever button is checked.
 */
using System;

namespace Ripper
{
	public partial class TargetSelectionForLoopbackRecording : System.Windows.Forms.UserControl
	{
		StudentLocalization.Localization LOCAL;

		/// <summary>
		/// Write-only. The value is treated as a folder: a backslash is added if missing, then the
		/// fixed name MyRip.MFF is appended whatever format is checked. For example, C:\Rips
		/// becomes C:\Rips\MyRip.MFF.
		/// </summary>
		public string TargetPath
		{
			set
			{
				labelTargetFile.Text = value;
				if (!labelTargetFile.Text.EndsWith("\\")) { labelTargetFile.Text += "\\"; }
				labelTargetFile.Text += "MyRip.MFF";
				toolTipTargetFile.SetToolTip(labelTargetFile, labelTargetFile.Text);
			}
		}

		/// <summary>
		/// Only enables or disables the MP3 button; the checked format is left as it is. Kept apart
		/// from the button's Enabled, which reads false while a modal dialog disables the form.
		/// </summary>
		private bool mp3Support;
		public bool MP3Support
		{
			get { return mp3Support; }
			set { mp3Support = radioButtonMP3.Enabled = value; }
		}

		public string TargetFilename
		{
			get { return labelTargetFile.Text; }
		}

		/// <summary>
		/// Checks the buttons in the order MFF, MP3, WMA, WAV. Auto-check radio buttons in one
		/// group box leave at most one checked, and the designer starts with MFF checked.
		/// </summary>
		public RipFormat RipTargetFormat
		{
			get
			{
				if (radioButtonMFF.Checked) { return RipFormat.MFF; }
				if (radioButtonMP3.Checked) { return RipFormat.MP3; }
				if (radioButtonWMA.Checked) { return RipFormat.WMA; }
				if (radioButtonWAV.Checked) { return RipFormat.WAV; }
				return RipFormat.Unknown;
			}
		}

		/// <summary>
		/// Write-only. It stores the object and relabels five controls at once. labelTargetFile is
		/// not touched, because it holds the path rather than a caption.
		/// </summary>
		public StudentLocalization.Localization Localization
		{
			set
			{
				LOCAL = value;
				this.labelInfoText.Text = LOCAL.GetString("CDRIP_TARGETLOOPBACK_INFOTEXT", "Select save parameters for the audio file");
				this.labelSaveFormat.Text = LOCAL.GetString("CDRIP_TARGETAUDIOCD_SAVE_FORMAT", "Save format");
				this.labelTargetText.Text = LOCAL.GetString("CDRIP_TARGETLOOPBACK_TARGETFILE", "Target file");
				this.buttonBrowse.Text = LOCAL.GetString("homeworkBrowseButton", "Browse...");
				this.groupBoxTargetSelections.Text = LOCAL.GetString("CDRIP_TARGETAUDIOCD_GROUPBOX_TARGETSELECTIONS", "Target Selections");
			}
		}

		public TargetSelectionForLoopbackRecording()
		{
			InitializeComponent();
			// Replaces the designer's placeholder path with MyRip.MFF in the user's documents
			// folder, which matches MFF being checked at start.
			labelTargetFile.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\MyRip.MFF";
			toolTipTargetFile.SetToolTip(labelTargetFile, labelTargetFile.Text);
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// FileInfo here supplies only the name part of the current path. The dialog always
			// opens in the documents folder, not in the current path's folder.
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(labelTargetFile.Text);
			saveFileDialog.FileName = fileInfo.Name;
			if (radioButtonMFF.Checked) { saveFileDialog.Filter = "Pridelio Multimedia Format (*.MFF)|*.MFF"; }
			else if (radioButtonMP3.Checked) { saveFileDialog.Filter = "MPEG-1 Audio Layer 3 (*.MP3)|*.MP3"; }
			else if (radioButtonWAV.Checked) { saveFileDialog.Filter = "Waveform Audio File Format (*.WAV)|*.WAV"; }
			else if (radioButtonWMA.Checked) { saveFileDialog.Filter = "Windows Media Audio (*.WMA)|*.WMA"; }
			// Cancelling leaves the path and tooltip as they were. The dialog is disposed on both
			// outcomes.
			if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				labelTargetFile.Text = saveFileDialog.FileName;
				toolTipTargetFile.SetToolTip(labelTargetFile, labelTargetFile.Text);
			}
			saveFileDialog.Dispose();
		}

		private void radioButtonMFF_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires on the button losing the check as well as gaining it, so this
			// return lets only the newly checked button rewrite the path.
			if (!radioButtonMFF.Checked) { return; }
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(labelTargetFile.Text);
			// Cuts the last four characters as a dot plus a three-letter extension, so MyRip.WAV
			// becomes MyRip.MFF. A name under four characters makes Substring throw.
			labelTargetFile.Text = fileInfo.DirectoryName + "\\" + fileInfo.Name.Substring(0, fileInfo.Name.Length - 4) + ".MFF";
			toolTipTargetFile.SetToolTip(labelTargetFile, labelTargetFile.Text);
		}

		private void radioButtonWAV_CheckedChanged(object sender, EventArgs e)
		{
			if (!radioButtonWAV.Checked) { return; }
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(labelTargetFile.Text);
			// Makes the same four-character cut as the MFF handler, so C:\Rips\MyRip.MFF becomes
			// C:\Rips\MyRip.WAV.
			labelTargetFile.Text = fileInfo.DirectoryName + "\\" + fileInfo.Name.Substring(0, fileInfo.Name.Length - 4) + ".WAV";
			toolTipTargetFile.SetToolTip(labelTargetFile, labelTargetFile.Text);
		}

		private void radioButtonWMA_CheckedChanged(object sender, EventArgs e)
		{
			if (!radioButtonWMA.Checked) { return; }
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(labelTargetFile.Text);
			// Makes the same cut, so MyRip.MP3 becomes MyRip.WMA.
			labelTargetFile.Text = fileInfo.DirectoryName + "\\" + fileInfo.Name.Substring(0, fileInfo.Name.Length - 4) + ".WMA";
			toolTipTargetFile.SetToolTip(labelTargetFile, labelTargetFile.Text);
		}

		private void radioButtonMP3_CheckedChanged(object sender, EventArgs e)
		{
			if (!radioButtonMP3.Checked) { return; }
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(labelTargetFile.Text);
			// Makes the same cut, so MyRip.WAV becomes MyRip.MP3.
			labelTargetFile.Text = fileInfo.DirectoryName + "\\" + fileInfo.Name.Substring(0, fileInfo.Name.Length - 4) + ".MP3";
			toolTipTargetFile.SetToolTip(labelTargetFile, labelTargetFile.Text);
		}
	}
}

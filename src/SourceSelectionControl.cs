/*
 * Lets the user pick what to rip from (an audio CD, internet audio or line-in) and, for CDs, which
 * drive. The drive list comes from CD.RIP_GetCDDriveCount and CD.RIP_GetCDDriveLetter. It is built
 * at construction and rebuilt on every read of CDDriveSelected, keeping the user's drive by
 * letter. Callers check CDDriveSelected or CDSelectionDone before reading the selected drive. The
 * host sets the support flags to enable options and sets Localization to translate the captions.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using StudentLocalization;

namespace Ripper
{
	/// <summary>
	/// The control used to select the source to rip.
	/// </summary>
	public class SourceSelectionControl : System.Windows.Forms.UserControl
	{

		#region Members

		private StudentLocalization.Localization LOCAL;
		
		private System.Windows.Forms.GroupBox groupBoxSelectSource;
		private System.Windows.Forms.ComboBox comboBoxCDDrives;
		private System.Windows.Forms.Label labelSelectSourceInfo;
		private System.Windows.Forms.Label labelSelectSource;
		private System.Windows.Forms.RadioButton radioButtonAudioCD;
		private System.Windows.Forms.RadioButton radioButtonInternetAudio;
		private System.Windows.Forms.RadioButton radioButtonLineIn;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Public properties
			
		public RipSource SourceSelection
		{
			get
			{
				// The checks run in this order, so line-in wins over the others; Unknown comes
				// back only when no button is checked.
				if(radioButtonLineIn.Checked)
					return RipSource.LineIn;
				else if(radioButtonInternetAudio.Checked)
					return RipSource.InternetAudio;
				else if(radioButtonAudioCD.Checked)
					return RipSource.CDAudio;
				return RipSource.Unknown; 
			}
		}
		/// <summary>
		/// Only Enabled changes; Checked is left as it is.
		/// </summary>
		public bool LineInSupport
		{
			set 
			{
				radioButtonLineIn.Enabled = value;
			}
		}
		public bool LoopbackSupport
		{
			set 
			{
				radioButtonInternetAudio.Enabled = value;
			}
		}
		public bool CDDriveSelected
		{
			get
			{
				// Every read rebuilds the drive list. The drive the user picked stays selected
				// while it is still listed; otherwise the first drive is.
				FillAvailableCDdrives();
				return comboBoxCDDrives.Items.Count>0;
			}
		}
		public bool CDInserted
		{
			get
			{
				// Reading CDDriveSelected refills the list, keeping the selected drive, whose
				// readiness is then checked.
				if(CDDriveSelected == false)return false;
				// Guards the cast below, which needs a non-null SelectedItem.
				if(CDSelectionDone == false)return false;
				return CD.RIP_IsCDReady( ((DriveItem)comboBoxCDDrives.SelectedItem).Letter);
			}
		}
		public bool CDSelectionDone
		{
			get
			{
				return(comboBoxCDDrives.SelectedIndex>-1);
			}
		}
		public char SelectedDrive
		{
			get
			{
				// Expects a selection: with none, SelectedItem is null and reading Letter throws,
				// so check CDSelectionDone first.
				return ((DriveItem)comboBoxCDDrives.SelectedItem).Letter;
			}
		}
		delegate char delegateGetSelectedDrive();
		public char GetSelectedDrive()
		{
			// From a worker thread the call is re-run on the control's UI thread through Invoke,
			// which waits for it and returns the letter as object, hence the cast.
			if (this.InvokeRequired)
				return (char)this.Invoke( new delegateGetSelectedDrive(this.GetSelectedDrive) );
			else
				return ((DriveItem)comboBoxCDDrives.SelectedItem).Letter;
		}

		public int SelectedDriveId
		{
			get
			{
				// Id is the drive's index at the last refill, the index that was passed to
				// CD.RIP_GetCDDriveLetter.
				return ((DriveItem)comboBoxCDDrives.SelectedItem).Id;
			}
		}
		public StudentLocalization.Localization Localization
		{
			set
			{
				LOCAL = value;
				groupBoxSelectSource.Text = LOCAL.GetString("CDRIP_SOURCESELECTIONCONTROL_SOURCE_SELECTION_GROUPBOX", "Source Selection");
				labelSelectSourceInfo.Text = LOCAL.GetString("CDRIP_SOURCESELECTIONCONTROL_INFO", "Select source for the ripping operation");
				labelSelectSource.Text = LOCAL.GetString("CDRIP_SOURCESELECTIONCONTROL_SELECT_SOURCE", "Select source"); 
				radioButtonAudioCD.Text = LOCAL.GetString("CDRIP_SOURCESELECTIONCONTROL_AUDIOCD", "Audio CD");
				radioButtonInternetAudio.Text = LOCAL.GetString("CDRIP_SOURCESELECTIONCONTROL_INTERNET_AUDIO", "Internet Audio");
				radioButtonLineIn.Text = LOCAL.GetString("CDRIP_SOURCESELECTIONCONTROL_LINEIN", "Line-in");
				// The captions are AutoSize, so translated text can change the Audio CD button's
				// width; the drive list is moved to sit 10 pixels right of it, at its old height.
				comboBoxCDDrives.Location = new Point(radioButtonAudioCD.Right+10, comboBoxCDDrives.Top);
			}
		}
		#endregion

		public SourceSelectionControl()
		{
			InitializeComponent();
			// Replaces the designer's single empty-string item with the real drives.
			FillAvailableCDdrives();
		}

		private void FillAvailableCDdrives()
		{
			// as gives null when nothing is selected or the item is not a DriveItem, such as the
			// designer's empty string on the first fill; the first drive is then chosen.
			DriveItem selected = comboBoxCDDrives.SelectedItem as DriveItem;
			int selectedIndex = 0;
			comboBoxCDDrives.Items.Clear();

			// Example: drives D, E, F with E selected before; E matches at i = 1, so index 1 is
			// reselected. If E is gone, selectedIndex stays 0 and D is selected.
			for(int i=0; i<CD.RIP_GetCDDriveCount(); i++)
			{
				DriveItem newItem = new DriveItem(i,  CD.RIP_GetCDDriveLetter(i));
				if(selected != null && selected.Letter == newItem.Letter)
					selectedIndex = i;
				comboBoxCDDrives.Items.Add(newItem);
			}
			// With no drives nothing is selected, leaving SelectedIndex at -1 after the Clear, so
			// CDSelectionDone is false.
			if(comboBoxCDDrives.Items.Count>0)
			{
				comboBoxCDDrives.SelectedIndex = selectedIndex;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourceSelectionControl));
            this.groupBoxSelectSource = new System.Windows.Forms.GroupBox();
            this.comboBoxCDDrives = new System.Windows.Forms.ComboBox();
            this.labelSelectSourceInfo = new System.Windows.Forms.Label();
            this.labelSelectSource = new System.Windows.Forms.Label();
            this.radioButtonAudioCD = new System.Windows.Forms.RadioButton();
            this.radioButtonInternetAudio = new System.Windows.Forms.RadioButton();
            this.radioButtonLineIn = new System.Windows.Forms.RadioButton();
            this.groupBoxSelectSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSelectSource
            // 
            this.groupBoxSelectSource.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSelectSource.Controls.Add(this.comboBoxCDDrives);
            this.groupBoxSelectSource.Controls.Add(this.labelSelectSourceInfo);
            this.groupBoxSelectSource.Controls.Add(this.labelSelectSource);
            this.groupBoxSelectSource.Controls.Add(this.radioButtonAudioCD);
            this.groupBoxSelectSource.Controls.Add(this.radioButtonInternetAudio);
            this.groupBoxSelectSource.Controls.Add(this.radioButtonLineIn);
            this.groupBoxSelectSource.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSelectSource.Location = new System.Drawing.Point(6, 6);
            this.groupBoxSelectSource.Margin = new System.Windows.Forms.Padding(6);
            this.groupBoxSelectSource.Name = "groupBoxSelectSource";
            this.groupBoxSelectSource.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxSelectSource.Size = new System.Drawing.Size(646, 346);
            this.groupBoxSelectSource.TabIndex = 15;
            this.groupBoxSelectSource.TabStop = false;
            this.groupBoxSelectSource.Text = "Source Selection";
            // 
            // comboBoxCDDrives
            // 
            this.comboBoxCDDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCDDrives.FormattingEnabled = true;
            this.comboBoxCDDrives.Items.AddRange(new object[] {
            ""});
            this.comboBoxCDDrives.Location = new System.Drawing.Point(172, 188);
            this.comboBoxCDDrives.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxCDDrives.Name = "comboBoxCDDrives";
            this.comboBoxCDDrives.Size = new System.Drawing.Size(60, 33);
            this.comboBoxCDDrives.TabIndex = 5;
            // 
            // labelSelectSourceInfo
            // 
            this.labelSelectSourceInfo.AutoSize = true;
            this.labelSelectSourceInfo.ForeColor = System.Drawing.Color.Black;
            this.labelSelectSourceInfo.Location = new System.Drawing.Point(12, 32);
            this.labelSelectSourceInfo.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelSelectSourceInfo.Name = "labelSelectSourceInfo";
            this.labelSelectSourceInfo.Size = new System.Drawing.Size(537, 100);
            this.labelSelectSourceInfo.TabIndex = 4;
            this.labelSelectSourceInfo.Text = resources.GetString("labelSelectSourceInfo.Text");
            // 
            // labelSelectSource
            // 
            this.labelSelectSource.AutoSize = true;
            this.labelSelectSource.ForeColor = System.Drawing.Color.Black;
            this.labelSelectSource.Location = new System.Drawing.Point(12, 162);
            this.labelSelectSource.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelSelectSource.Name = "labelSelectSource";
            this.labelSelectSource.Size = new System.Drawing.Size(143, 25);
            this.labelSelectSource.TabIndex = 0;
            this.labelSelectSource.Text = "Select source";
            // 
            // radioButtonAudioCD
            // 
            this.radioButtonAudioCD.AutoSize = true;
            this.radioButtonAudioCD.Checked = true;
            this.radioButtonAudioCD.ForeColor = System.Drawing.Color.Black;
            this.radioButtonAudioCD.Location = new System.Drawing.Point(18, 196);
            this.radioButtonAudioCD.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonAudioCD.Name = "radioButtonAudioCD";
            this.radioButtonAudioCD.Size = new System.Drawing.Size(134, 29);
            this.radioButtonAudioCD.TabIndex = 1;
            this.radioButtonAudioCD.TabStop = true;
            this.radioButtonAudioCD.Text = "Audio CD";
            this.radioButtonAudioCD.UseVisualStyleBackColor = true;
            // 
            // radioButtonInternetAudio
            // 
            this.radioButtonInternetAudio.AutoSize = true;
            this.radioButtonInternetAudio.ForeColor = System.Drawing.Color.Black;
            this.radioButtonInternetAudio.Location = new System.Drawing.Point(18, 242);
            this.radioButtonInternetAudio.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonInternetAudio.Name = "radioButtonInternetAudio";
            this.radioButtonInternetAudio.Size = new System.Drawing.Size(176, 29);
            this.radioButtonInternetAudio.TabIndex = 2;
            this.radioButtonInternetAudio.Text = "Internet Audio";
            this.radioButtonInternetAudio.UseVisualStyleBackColor = true;
            // 
            // radioButtonLineIn
            // 
            this.radioButtonLineIn.AutoSize = true;
            this.radioButtonLineIn.ForeColor = System.Drawing.Color.Black;
            this.radioButtonLineIn.Location = new System.Drawing.Point(18, 288);
            this.radioButtonLineIn.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonLineIn.Name = "radioButtonLineIn";
            this.radioButtonLineIn.Size = new System.Drawing.Size(108, 29);
            this.radioButtonLineIn.TabIndex = 3;
            this.radioButtonLineIn.Text = "Line-in";
            this.radioButtonLineIn.UseVisualStyleBackColor = true;
            // 
            // SourceSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxSelectSource);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "SourceSelectionControl";
            this.Size = new System.Drawing.Size(662, 356);
            this.groupBoxSelectSource.ResumeLayout(false);
            this.groupBoxSelectSource.PerformLayout();
            this.ResumeLayout(false);
        }
	}
	/// <summary>
	/// Item class for the CD drives.
	/// </summary>
	public class DriveItem
	{
		private char letter;
		private int id;

		public char Letter {get{return letter;}}
		public int Id {get{return id;}}
		public DriveItem(int id, char letter)
		{
			this.letter = letter;
			this.id     = id;
		}
		/// <summary>
		/// The combo box shows each item through ToString, so the list displays bare drive letters.
		/// </summary>
		public override string ToString()
		{
			return letter.ToString();
		}
	}
}

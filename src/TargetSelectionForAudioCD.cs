/*
 * Collects the settings for ripping an audio CD: which tracks, the target folder, a file name
 * prefix, the output format, and whether to rip to one file or add bookmarks. The Localization
 * setter must run before FillTracks, since FillTracks reads LOCAL to caption each Play link.
 * FillTracks opens the drive through CD, adds one Play link and one checked track checkbox per
 * audio track, and closes the drive again. The public getters read control state directly. The
 * track checkboxes and Select All keep each other in sync by detaching the other side's handler
 * while setting Checked, so neither one triggers the other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NDxCdController;
using StudentLocalization;

namespace Ripper
{
    public partial class TargetSelectionForAudioCD : UserControl
    {
        /// <summary>
        /// Write-only; the tooltip mirrors the label so the full path can be read by hovering.
        /// Callers read the folder back through RipFolder.
        /// </summary>
        public string TargetPath { set {
                labelRipTargetFolder.Text = value;
                toolTipTargetFolder.SetToolTip(labelRipTargetFolder, labelRipTargetFolder.Text);
            } }

        // Kept apart from the button's Enabled, which reads false while a modal dialog disables the form.
        private bool mp3Support;
        public bool MP3Support { get { return mp3Support; } set { mp3Support = radioButtonMP3.Enabled = value; } }

        /// <summary>
        /// Checks the radio buttons in the order MFF, WAV, WMA, MP3 and returns the first one that
        /// is checked. They share one group box, so at most one is checked; if none is, the result
        /// is Unknown.
        /// </summary>
        public RipFormat RipTargetFormat { get {
                if (radioButtonMFF.Checked)
                {
                    return RipFormat.MFF;
                }
                else if (radioButtonWAV.Checked)
                {
                    return RipFormat.WAV;
                }
                else if (radioButtonWMA.Checked)
                {
                    return RipFormat.WMA;
                }
                else if (radioButtonMP3.Checked)
                {
                    return RipFormat.MP3;
                }
                return RipFormat.Unknown;
            } }

        public bool RipToSingleFile { get { return checkBoxRipToSingleFile.Checked; } }

        public bool AutomaticBookmarks { get { return checkBoxCreateBookmarks.Checked; } }

        /// <summary>
        /// Adds a trailing backslash only when it is missing: "C:\Music" becomes "C:\Music\", while
        /// "C:\" is returned unchanged.
        /// </summary>
        public string RipFolder { get { if (labelRipTargetFolder.Text.EndsWith("\\"))
                    return labelRipTargetFolder.Text;
                return labelRipTargetFolder.Text + "\\"; } }

        public string RipFilePrefix { get { return textBoxPrefix.Text; } }

        /// <summary>
        /// Returns the Tag of each checked track checkbox in panel order, so tracks come out
        /// ascending. The exact type test skips the Play links. Tags here are zero-based (Track 1
        /// gives 0). The list is empty when nothing is checked or FillTracks has not run.
        /// </summary>
        public List<int> TracksToRip {
            get
            {
                var ret = new List<int>();
                foreach (Control cont in panelTracks.Controls)
                {
                    if (cont.GetType().Equals(typeof(CheckBox)))
                    {
                        var chk = (CheckBox)cont;
                        if (chk.Checked)
                        {
                            ret.Add((int)chk.Tag);
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Stores the instance for FillTracks and the preview dialog, then recaptions every static
        /// control, each with an English fallback.
        /// </summary>
        public Localization Localization
        {
            set
            {
                LOCAL = value;

                groupBoxTargetSelections.Text = LOCAL.GetString("CDRIP_TARGETAUDIOCD_GROUPBOX_TARGETSELECTIONS", "Target Selections");
                labelSelectTracksToRip.Text = LOCAL.GetString("CDRIP_TARGETAUDIOCD_LABEL_SELECTTRACKSTORIP", "Select track(s) to rip");
                checkBoxSelectAllTracks.Text = LOCAL.GetString("MenuEditSelectAll", "Select All");
                labelRipTargetFolderText.Text = LOCAL.GetString("CDRIP_TARGETAUDIOCD_LABEL_TARGET_FOLDER", "Target Folder");
                buttonBrowserFolder.Text = LOCAL.GetString("homeworkBrowseButton", "Browse");
                labelTrackPrefix.Text = LOCAL.GetString("CDRIP_TARGETAUDIOCD_TRACK_PREFIX", "Track prefix");
                labelSaveFormat.Text = LOCAL.GetString("CDRIP_TARGETAUDIOCD_SAVE_FORMAT", "Save format");
                checkBoxRipToSingleFile.Text = LOCAL.GetString("CDRIP_TARGETAUDIOCD_RIPTOSINGLE", "Rip to single file");
                checkBoxCreateBookmarks.Text = LOCAL.GetString("CDRIP_TARGETAUDIOCD_AUTOMATICBOOKMARKS", "Automatic track bookmarks");
            }
        }

        /// <summary>
        /// Stays -1 until FillTracks runs; the preview passes it to CDDevice.ChangeDrive.
        /// </summary>
        int SelectedDriveId = -1;

        public TargetSelectionForAudioCD()
        {
            InitializeComponent();
            
            // Replaces the designer's "C:\" with the user's documents folder. No backslash is
            // added here; RipFolder appends it.
            this.labelRipTargetFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            this.toolTipTargetFolder.SetToolTip(this.labelRipTargetFolder, this.labelRipTargetFolder.Text);
        }

        char SelectedDrive;
        StudentLocalization.Localization LOCAL;
        /// <summary>
        /// Clearing first means a second call, for example for another disc, replaces the old rows
        /// instead of adding to them. Rows are 20 px apart, so the third track (i = 2) has its link
        /// at (0, 40) and its checkbox at (50, 40).
        /// </summary>
        public void FillTracks(int driveId, char driveLetter)
        {
            SelectedDrive = driveLetter;
            SelectedDriveId = driveId;
            CD.RIP_Open(driveLetter);

            this.panelTracks.Controls.Clear();

            // The track count is read again on every pass while the drive is open; the drive is
            // closed only after the loop ends.
            for (int i = 0; i < CD.RIP_GetNumAudioTracks(); i++)
            {
                LinkLabel lbl = new LinkLabel();
                lbl.AutoSize = true;
                lbl.Text = LOCAL.GetString("CDRIP_TARGETAUDIOCD_PLAY", "Play");
                lbl.Location = new System.Drawing.Point(0, i * 20);
                // The link carries the one-based track number that linkLabel_Click passes to
                // SetTrack, whereas the checkbox below carries the zero-based index i.
                lbl.Tag = i+1;
                lbl.LinkColor = System.Drawing.Color.FromArgb(62, 161, 225);
                lbl.ActiveLinkColor = System.Drawing.Color.FromArgb(162, 221, 255);
                lbl.BackColor = System.Drawing.Color.Transparent;
                lbl.Click += new EventHandler(linkLabel_Click);

                CheckBox chk = new CheckBox();
                chk.AutoSize = true;
                chk.Text = "Track " + (i + 1).ToString();
                chk.Location = new System.Drawing.Point(50, i * 20);
                chk.Checked = true;
                chk.CheckedChanged += new EventHandler(check_CheckedChanged);
                chk.Tag = i;
                this.panelTracks.Controls.Add(lbl);
                this.panelTracks.Controls.Add(chk);
            }
            CD.RIP_Close();
        }

        /// <summary>
        /// Select All ends up checked only when every track checkbox is checked; the first
        /// unchecked box clears it and returns. Its handler is detached while it is set, so the
        /// change does not run CheckAllTracks or UnCheckAllTracks and undo the user's single click.
        /// </summary>
        private void check_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control cont in panelTracks.Controls)
            {
                if(cont.GetType().Equals(typeof(CheckBox)) &&
                   !((CheckBox)cont).Checked)
                {
                    checkBoxSelectAllTracks.CheckedChanged -= checkBoxSelectAllTracks_CheckedChanged;
                    checkBoxSelectAllTracks.Checked = false;
                    checkBoxSelectAllTracks.CheckedChanged += checkBoxSelectAllTracks_CheckedChanged;
                    return;
                }
            }
            checkBoxSelectAllTracks.CheckedChanged -= checkBoxSelectAllTracks_CheckedChanged;
            checkBoxSelectAllTracks.Checked = true;
            checkBoxSelectAllTracks.CheckedChanged += checkBoxSelectAllTracks_CheckedChanged;
        }

        /// <summary>
        /// Starts playback of the clicked track on the selected drive and opens a modal preview
        /// with the track's length. Playback goes on while ShowDialog blocks; the device is stopped
        /// and disposed only after the dialog closes.
        /// </summary>
        private void linkLabel_Click(object sender, EventArgs e)
        {
            int track = (int)((LinkLabel)sender).Tag;
            CDDevice dvc = new CDDevice(this.ParentForm);
            dvc.ChangeDrive(this.SelectedDriveId);
            dvc.SetTrack(track);
            dvc.Play();
            PreviewForm frm = new PreviewForm(track, dvc.TrackDurationMs);
            frm.Localize(LOCAL);
            frm.ShowDialog(this);
            frm.Close();
            frm.Dispose();
            dvc.Stop();
            dvc.Dispose();
        }

        /// <summary>
        /// Bookmarks can be chosen only with MFF; leaving MFF disables the option but keeps its
        /// checked state.
        /// </summary>
        private void radioButtonMFF_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonMFF.Checked)
            {
                this.checkBoxCreateBookmarks.Enabled = true;
            }else
            {
                this.checkBoxCreateBookmarks.Enabled = false;
            }
            SetRipToSingleFileEnableState();
        }

        private void radioButtonWAV_CheckedChanged(object sender, EventArgs e)
        {
            SetRipToSingleFileEnableState();
        }

        private void radioButtonWMA_CheckedChanged(object sender, EventArgs e)
        {
            SetRipToSingleFileEnableState();
        }

        private void radioButtonMP3_CheckedChanged(object sender, EventArgs e)
        {
            SetRipToSingleFileEnableState();
        }
        /// <summary>
        /// With MFF, rip-to-single-file is forced on and locked. Other formats unlock it and keep
        /// whatever state it had. A format change raises CheckedChanged on both the old and the new
        /// button; this reads only current state, so running it twice is harmless.
        /// </summary>
        private void SetRipToSingleFileEnableState()
        {
            if (this.radioButtonMFF.Checked)
            {
                this.checkBoxRipToSingleFile.Enabled = false;
                this.checkBoxRipToSingleFile.Checked = true;
            }
            else
            {
                this.checkBoxRipToSingleFile.Enabled = true;
            }
        }

        private void checkBoxSelectAllTracks_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSelectAllTracks.Checked)
            {
                CheckAllTracks();
            }
            else
            {
                UnCheckAllTracks();
            }
        }

        private void CheckAllTracks()
        {
            foreach (Control cont in panelTracks.Controls)
            {
                if (cont.GetType().Equals(typeof(CheckBox)))
                {
                    var chk = (CheckBox)cont;
                    // Without detaching, checking the first box would run check_CheckedChanged,
                    // find other boxes still unchecked, and clear Select All in the middle of the
                    // loop.
                    chk.CheckedChanged -= check_CheckedChanged;
                    chk.Checked = true;
                    chk.CheckedChanged += check_CheckedChanged;
                }
            }
        }

        private void UnCheckAllTracks()
        {
            foreach (Control cont in panelTracks.Controls)
            {
                if (cont.GetType().Equals(typeof(CheckBox)))
                {
                    var chk = (CheckBox)cont;
                    chk.CheckedChanged -= check_CheckedChanged;
                    chk.Checked = false;
                    chk.CheckedChanged += check_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// The dialog always opens at the documents folder rather than the current target.
        /// Cancelling leaves the target unchanged. On OK, a trailing backslash is added before the
        /// path is shown, and the dialog is disposed on both paths.
        /// </summary>
        private void buttonBrowserFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            dlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                dlg.Dispose();
                return;
            }

            if (!dlg.SelectedPath.EndsWith("\\"))
            {
                dlg.SelectedPath += "\\";
            }

            this.labelRipTargetFolder.Text = dlg.SelectedPath;
            this.toolTipTargetFolder.SetToolTip(this.labelRipTargetFolder, this.labelRipTargetFolder.Text);
            dlg.Dispose();
        }
    }
}

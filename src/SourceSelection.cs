/*
 * Runs a wizard window in which the user picks an audio source (audio CD, loopback audio or
 * line-in) and a target, captures the audio to a temporary WAV file, and then moves it or converts
 * it to WAV, WMA, MP3 or an MFF package. The Next button steps through MyWindowState: its setter
 * swaps the visible panel and re-lays out the buttons. CD audio is ripped by a background thread
 * whose progress callbacks are marshalled to the UI thread. Line-in and loopback audio are
 * recorded behind a modal record dialog. Each path then starts an encoding thread from a modal
 * rendering form's Shown event and exits the application after that form closes. The form also
 * hosts the timeline and XML parser that build MFF files, keeping annotations in a property
 * container and waiting on the MFFReady flag for the save to finish.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using NXmlParser;
using NTimeline;
using MixerControl;

using NCommon;
using NDxShHelper;
using Microsoft.Win32;
using CMCCommon;
using StudentLocalization;

namespace Ripper
{
    /// <summary>
    /// Passes itself as the host object to CTimeline, CXmlParser and CDxShHelper. Property, event
    /// and timeline requests from those objects arrive through the interface members near the end
    /// of the class.
    /// </summary>
    public class SourceSelection : Form, IPlayerApi, IPropertyContainer<TProperty>, IPlayerApiTimeline, IPlayerApiXml
    {
        /// <summary>
        /// Shell API import that copies icon handles from a file's icon resources into the two
        /// arrays. The constructor uses it to set the window icon.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Shell32.dll")]
        public static extern int ExtractIconEx(
          string libName,
          int iconIndex,
          IntPtr[] largeIcon,
          IntPtr[] smallIcon,
          int nIcons);       


        public TargetSelectionForAudioCD TargetAudioCDForm
        {
            get { return targetSelectionForAudioCD; }
        }

        public RipProgressForm RipProgressFrm
        {
            get { return ripProgress; }
        }

        /// <summary>
        /// Holds null until DoCDWaveRip copies the selection from the CD target panel when a rip
        /// starts.
        /// </summary>
        public List<int> TracksToRip
        {
            get { return tracksToRip; }
        }

        /// <summary>
        /// The setter first hides all three panels and disables Back, then shows only the panel for
        /// the new state. It places that panel at the origin and sizes the client area to fit the
        /// panel, the button row and a small margin. Assigning the current value again still reruns
        /// the whole layout.
        /// </summary>
        public WindowState MyWindowState
        {
            get { return windowState; }
            set
            {
                sourceSelectionControl.Visible = false;
                targetSelectionForAudioCD.Visible = false;
                targetSelectionForLoopbackRecording.Visible = false;

                // Back stays disabled unless a target page below turns it on again, so the first
                // page has no way back.
                buttonBack.Enabled = false;

                windowState = value;

                switch (windowState)
                {
                    case Ripper.WindowState.SourceSelection:
                        sourceSelectionControl.Visible = true;
                        sourceSelectionControl.Location = new Point(0, 0);

                        // Height example: with a panel bottom of 380, a button height of 56 and
                        // LogicalToDeviceUnits(5) giving 10 at 192 DPI, the client height becomes
                        // 446.
                        this.ClientSize = new Size(sourceSelectionControl.Width, sourceSelectionControl.Bottom + buttonBack.Height + this.LogicalToDeviceUnits(5));

                        // The panel sits at y = 0, so its client height marks the top of the
                        // button row.
                        buttonBack.Location = new Point(buttonBack.Location.X, sourceSelectionControl.ClientSize.Height);

                        buttonNext.Location = new Point(buttonNext.Location.X, buttonBack.Top);
                        buttonNext.Enabled = true;
                        break;

                    // Loopback and line-in share one target panel. buttonNext_Click tells the two
                    // states apart to pick the recording method.
                    case Ripper.WindowState.TargetSelectionForLoopback:
                    case Ripper.WindowState.TargetSelectionForLineIn:
                        targetSelectionForLoopbackRecording.Visible = true;
                        targetSelectionForLoopbackRecording.Location = new Point(0, 0);

                        this.ClientSize = new Size(targetSelectionForLoopbackRecording.Width, targetSelectionForLoopbackRecording.Bottom + buttonBack.Height + this.LogicalToDeviceUnits(5));

                        buttonBack.Location = new Point(buttonBack.Location.X, targetSelectionForLoopbackRecording.ClientSize.Height);

                        buttonNext.Location = new Point(buttonNext.Location.X, buttonBack.Top);

                        buttonBack.Enabled = true;
                        break;

                    case Ripper.WindowState.TargetSelectionForAudioCD:
                        // The tracks are refilled on every entry to this page, so the list follows
                        // the drive that is selected on the source page at that moment.
                        targetSelectionForAudioCD.FillTracks(sourceSelectionControl.SelectedDriveId, sourceSelectionControl.GetSelectedDrive());
                        targetSelectionForAudioCD.Visible = true;
                        targetSelectionForAudioCD.Location = new Point(0, 0);

                        this.ClientSize = new Size(targetSelectionForAudioCD.Width, targetSelectionForAudioCD.Bottom + buttonBack.Height + this.LogicalToDeviceUnits(5));

                        buttonBack.Location = new Point(buttonBack.Location.X, targetSelectionForAudioCD.ClientSize.Height);

                        buttonNext.Location = new Point(buttonNext.Location.X, buttonBack.Top);

                        buttonBack.Enabled = true;
                        break;
                }

                // Cancel is aligned with Back and placed 30 logical units in from the form's outer
                // right edge. It uses Width rather than ClientSize, so the border is included.
                buttonCancel.Location = new Point(this.Width - buttonCancel.Width - this.LogicalToDeviceUnits(30), buttonBack.Top);
            }
        }

        private WindowState windowState;
        private SourceSelectionControl sourceSelectionControl;
        private TargetSelectionForAudioCD targetSelectionForAudioCD;
        private TargetSelectionForLoopbackRecording targetSelectionForLoopbackRecording;
        private delegate bool delegateRipToSingleFile();
        /// <summary>
        /// Kept in fields rather than locals so the delegate objects stay reachable after the
        /// registering calls in DoCDWaveRip return.
        /// </summary>
        private CD.DelegateSetProgressCallback progressCallback;
        private CD.DelegateSetProgressCallback trackProgressCallback;
        private RipProgressForm ripProgress;
        private List<int> tracksToRip;
        /// <summary>
        /// Created in DoCDWaveRip and cleared by ripProgress_FormClosed once the progress dialog
        /// closes.
        /// </summary>
        private Thread ripThread;
        /// <summary>
        /// Shared between threads: the UI thread creates and shows the form, while the encoding
        /// threads call SetProgressBarValue and DoClose on it.
        /// </summary>
        private RenderingForm renderForm;
        /// <summary>
        /// Convert2MFF and CreateAutomaticBookmarks only ever append to this list.
        /// </summary>
        private List<CAnnotation> listAnnotations = new List<CAnnotation>();
        private CTimeline timeline;
        private CXmlParser xmlParser;
        /// <summary>
        /// Reset to 0 by Convert2MFF and incremented once per automatic bookmark.
        /// </summary>
        private int annotationArrayCount;
        /// <summary>
        /// A new instance is created for each recording, and the pause handler forwards to
        /// whichever instance is current.
        /// </summary>
        private AudioTester.Tester tester;
        Thread ThreadDoCDRipEncoding;
        Thread ThreadDoLoopbackEncoding;
        /// <summary>
        /// Cleared and then polled by Convert2MFF on an encoding thread. It is set by EventCall
        /// when AnnotationRead arrives.
        /// </summary>
        bool MFFReady;
        /// <summary>
        /// Its configuration is loaded in the constructor. After that it answers the availability
        /// probes and switches the active capture device around each recording.
        /// </summary>
        Mixer mixer = new Mixer();

        /// <summary>
        /// Backs every property method of the player interfaces. Separate containers are handed out
        /// by GetPropertyContainer.
        /// </summary>
        private NCommon.PropertyContainer<NCommon.TProperty> properties;

        StudentLocalization.Localization LOCAL = new StudentLocalization.Localization();

        private System.ComponentModel.IContainer components = null;
        private Button buttonCancel;
        private Button buttonNext;
        private Button buttonBack;


        /// <summary>
        /// Builds the panels, lays out the first page, then validates the command line before
        /// localizing the UI. The mixer configuration and device probes come last.
        /// </summary>
        public SourceSelection()
        {
            InitializeComponent();

            properties = new PropertyContainer<TProperty>();

            IntPtr[] iconHandle = new IntPtr[1];
            IntPtr[] smallIconHandle = new IntPtr[1];

            ExtractIconEx("shell32.dll", 11, iconHandle, smallIconHandle, 1); // load big and small for normal and alt-tab application icons

            // Only the large icon handle is used for the form icon.
            this.Icon = Icon.FromHandle(iconHandle[0]);

            sourceSelectionControl = new SourceSelectionControl();
            targetSelectionForAudioCD = new TargetSelectionForAudioCD();
            targetSelectionForLoopbackRecording = new TargetSelectionForLoopbackRecording();

            // Must run after the two target panels are created, because it writes their
            // TargetPath.
            UsePlaylistFolderAsTargetIfAvailable();

            this.Controls.Add(sourceSelectionControl);
            this.Controls.Add(targetSelectionForAudioCD);
            this.Controls.Add(targetSelectionForLoopbackRecording);
            MyWindowState = Ripper.WindowState.SourceSelection;

            // Element 0 is the program path, so two or three user arguments are accepted: a label,
            // a culture name and an optional format flag. For example, "prog lab1 en-US MP3" gives
            // a length of 4.
            var arguments = Environment.GetCommandLineArgs();

            if ((arguments.Length > 4) || (arguments.Length < 3))
            {
                MessageBox.Show(LOCAL.GetString("CDRIP_SELECTSOURCE_INVALID_ARGUMENTS", "Invalid arguments!"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The return skips localization, the format flag and the mixer setup for this
                // instance.
                Application.Exit();
                return;
            }

            string label = arguments[1];
            // The culture is assigned after Init, and the panels receive the same localization
            // object so their texts follow it.
            LOCAL.Init("StudyLocalization", Application.StartupPath);
            LOCAL.Culture = arguments[2];

            sourceSelectionControl.Localization = LOCAL;
            targetSelectionForAudioCD.Localization = LOCAL;
            targetSelectionForLoopbackRecording.Localization = LOCAL;

            buttonCancel.Text = LOCAL.GetString("CDRIP_BUTTON_CANCEL", "&Cancel");
            buttonBack.Text = LOCAL.GetString("CDRIP_BUTTON_BACK", "< &Back");
            buttonNext.Text = LOCAL.GetString("CDRIP_BUTTON_NEXT", "&Next >");
            this.Text = LOCAL.GetString("CDRIP_TITLE", "Pridelio Ripping Tool");

            // Only the exact, case-sensitive text "MP3" turns MP3 support on. Any other fourth
            // argument, or none, leaves it off, so the MFF paths use WMA as their intermediate
            // format.
            if ((arguments.Length == 4) && (arguments[3] == "MP3"))
            {
                targetSelectionForAudioCD.MP3Support = true;
                targetSelectionForLoopbackRecording.MP3Support = true;
            }
            else
            {
                targetSelectionForAudioCD.MP3Support = false;
                targetSelectionForLoopbackRecording.MP3Support = false;
            }

            // The file name is built from the first argument. For example, "lab1" becomes
            // "lab1_AudioDeviceAssociations.xml", a relative name with no directory part.
            mixer.LoadConfiguration(label + "_AudioDeviceAssociations.xml");

            // The probes run after the configuration is loaded, since both read device volumes
            // through the mixer.
            sourceSelectionControl.LineInSupport = IsAuxRecordingAvailable();
            sourceSelectionControl.LoopbackSupport = IsInternetRecordingAvailable();
        }

        /// <summary>
        /// Reads TutorFilesPath from the current user's Settings key under the student registry
        /// root. If the value is non-empty, it creates that folder when missing and makes it the
        /// default target for both panels. Any exception, including a non-string value failing the
        /// cast, is swallowed and leaves the panels' own defaults in place.
        /// </summary>
        private void UsePlaylistFolderAsTargetIfAvailable()
        {
            try
            {
                RegistryKey settings = Registry.CurrentUser.OpenSubKey(CMCCommon.CMCCommonDefs.GetStudentRegistryRoot() + "\\Settings");

                if (settings != null)
                {
                    string tutorFilesPath = (string)settings.GetValue("TutorFilesPath");
                    // The key is closed as soon as the value is read, before any directory work
                    // that could throw.
                    settings.Close();

                    if ((tutorFilesPath != null) && (tutorFilesPath != ""))
                    {
                        if (!Directory.Exists(tutorFilesPath))
                        {
                            Directory.CreateDirectory(tutorFilesPath);
                        }

                        targetSelectionForAudioCD.TargetPath = tutorFilesPath;
                        targetSelectionForLoopbackRecording.TargetPath = tutorFilesPath;                        
                    }
                }
            }
            catch
            {
            }
        }





        /// <summary>
        /// Treats a successful volume read on the Internet device as proof that it is usable, and
        /// any exception as unavailable. buttonNext_Click probes again, so changes after start-up
        /// are noticed.
        /// </summary>
        private bool IsInternetRecordingAvailable()
        {
            try
            {
                mixer.GetVolume(StudyAudioDevice.Internet);
                return true;
            }
            catch {
                // not available
            }

            return false;
        }

        /// <summary>
        /// Same probe as IsInternetRecordingAvailable, run against the Aux device that is used for
        /// line-in.
        /// </summary>
        private bool IsAuxRecordingAvailable()
        {
            try
            {
                mixer.GetVolume(StudyAudioDevice.Aux);
                return true;
            }
            catch {
                // not available
            }
                

            return false;
        }

        /// <summary>
        /// On the source page it validates the choice and advances to the matching target page. On
        /// a target page it starts the capture, which shows modal dialogs and ends by exiting the
        /// application.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            switch (MyWindowState)
            {
                case Ripper.WindowState.SourceSelection:
                    switch (sourceSelectionControl.SourceSelection)
                    {
                        case RipSource.CDAudio:
                            // Checked in this order: selection done, then a drive present, then a
                            // disc inserted. The first failing check shows its message and keeps
                            // the wizard on this page.
                            if (!sourceSelectionControl.CDSelectionDone)
                            {
                                MessageBox.Show(LOCAL.GetString("CDRIP_SELECTSOURCE_CDDRIVE", "Select a CD-drive containing an audio-CD before proceeding."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            if (!sourceSelectionControl.CDDriveSelected)
                            {
                                MessageBox.Show(LOCAL.GetString("CDRIP_SELECTSOURCE_NOCDDRIVESFOUND", "No CD drives were found."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            else if (!sourceSelectionControl.CDInserted)
                            {
                                MessageBox.Show(LOCAL.GetString("CDRIP_SELECTSOURCE_INSERTAUDIOCD", "Insert Audio CD in the selected CD-drive before proceeding."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            MyWindowState = Ripper.WindowState.TargetSelectionForAudioCD;
                            // The Next caption becomes the action name. buttonBack_Click restores
                            // it.
                            buttonNext.Text = LOCAL.GetString("CDRIP_BUTTON_RIPCD", "Rip CD");

                            break;

                        case RipSource.InternetAudio:
                            if (!IsInternetRecordingAvailable())
                            {
                                MessageBox.Show(LOCAL.GetString("CDRIP_SELECTSOURCE_INTERNET_RECORDING_NOT_AVAILABLE", "Internet recording isn't available at the moment. To enable Internet recording, select a Stereo Mix device with Sound Device Wizard."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            MyWindowState = Ripper.WindowState.TargetSelectionForLoopback;
                            buttonNext.Text = LOCAL.GetString("CDRIP_BUTTON_RECORD", "Record");

                            break;

                        case RipSource.LineIn:
                            if (!IsAuxRecordingAvailable())
                            {
                                MessageBox.Show(LOCAL.GetString("CDRIP_SELECTSOURCE_LINEIN_RECORDING_NOT_AVAILABLE", "Line-In recording isn't available at the moment. To enable Line-In recording, select a Line-In device with Sound Device Wizard."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            MyWindowState = Ripper.WindowState.TargetSelectionForLineIn;
                            buttonNext.Text = LOCAL.GetString("CDRIP_BUTTON_RECORD", "Record");

                            break;
                    }
                    break;

                case Ripper.WindowState.TargetSelectionForAudioCD:
                    // At least one track must be selected. An empty list stops here before the
                    // drive is opened.
                    if (targetSelectionForAudioCD.TracksToRip.Count == 0)
                    {
                        MessageBox.Show(LOCAL.GetString("CDRIP_SELECTSOURCE_TRACK_NOT_SELECTED", "Select a track to rip before starting the ripping operation."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    StartAudioCDRipping();
                    break;

                case Ripper.WindowState.TargetSelectionForLoopback:

                    StartRecordingInternetAudio();
                    break;

                case Ripper.WindowState.TargetSelectionForLineIn:

                    StartRecordingLineInAudio();
                    break;
            }
        }

        /// <summary>
        /// Makes the Aux device the active capture device and records from its associated device
        /// without loopback. It then runs DoLoopbackEncoding behind the rendering form and sets the
        /// microphone back as the active capture device after that form closes.
        /// </summary>
        private void StartRecordingLineInAudio()
        {
            StudyAudioDevice device = StudyAudioDevice.Microphone;

            var prevActiveCaptureDevice = mixer.GetActiveCaptureDevice(device);

            mixer.SelectActiveCaptureDevice(StudyAudioDevice.Aux);

            // Blocks until the user closes the record dialog. The returned length is forwarded
            // unchanged to the encoder.
            int length = StartRecordingFromDevice(mixer.GetAssociatedDevice(StudyAudioDevice.Aux).FullName, false);

            // As in the CD path, the encoding thread that closes the rendering form starts once the
            // form is shown. The single step is shown as already complete.
            renderForm = new RenderingForm(0, 1);
            renderForm.SetProgressBarValue(1);

            ThreadDoLoopbackEncoding = new Thread(DoLoopbackEncoding);
            // The length is passed as the thread argument, boxed to object and unboxed in
            // DoLoopbackEncoding.
            renderForm.Shown += delegate { ThreadDoLoopbackEncoding.Start(length); };

            renderForm.ShowDialog(this);

            mixer.SelectActiveCaptureDevice(device);

            renderForm.Dispose();
            MessageBox.Show(LOCAL.GetString("CDRIP_SELECTSOURCE_RIPPING_COMPLETE", "Ripping complete! Press OK to close the application."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Application.Exit();
        }

        /// <summary>
        /// Same flow as StartRecordingLineInAudio, but with the Internet device and loopback
        /// enabled. StartRecordingFromDevice then also opens the microphone's associated device as
        /// the play device.
        /// </summary>
        private void StartRecordingInternetAudio()
        {
            StudyAudioDevice device = StudyAudioDevice.Microphone;

            var prevActiveCaptureDevice = mixer.GetActiveCaptureDevice(device);

            mixer.SelectActiveCaptureDevice(StudyAudioDevice.Internet);

            int length = StartRecordingFromDevice(mixer.GetAssociatedDevice(StudyAudioDevice.Internet).FullName, true);

            renderForm = new RenderingForm(0, 1);
            renderForm.SetProgressBarValue(1);

            ThreadDoLoopbackEncoding = new Thread(DoLoopbackEncoding);
            renderForm.Shown += delegate { ThreadDoLoopbackEncoding.Start(length); };

            renderForm.ShowDialog(this);

            mixer.SelectActiveCaptureDevice(device);

            renderForm.Dispose();
            MessageBox.Show(LOCAL.GetString("CDRIP_SELECTSOURCE_RIPPING_COMPLETE", "Ripping complete! Press OK to close the application."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Application.Exit();
        }


        /// <summary>
        /// Runs on the encoding thread. It takes the temporary WAV written during recording and
        /// produces the format chosen on the loopback target panel. It then closes the rendering
        /// form, which lets the starting method continue on the UI thread.
        /// </summary>
        private void DoLoopbackEncoding(object threadObject)
        {
            int recLength = (int)threadObject;

            string source, destination;

            FileInfo fi = new FileInfo(targetSelectionForLoopbackRecording.TargetFilename);
            // The temp name is the target name minus its last four characters plus ".WAV". For
            // example, "C:\out\talk.mff" gives "<temp>\talk.WAV", so the target name is expected
            // to end in a three-letter extension.
            source = Path.GetTempPath() + fi.Name.Substring(0, fi.Name.Length - 4) + ".WAV";

            switch (targetSelectionForLoopbackRecording.RipTargetFormat)
            {
                case RipFormat.MFF:
                    // For MFF, the audio is first converted into the temp folder as MP3 or WMA,
                    // depending on MP3Support. Convert2MFF then packages that file and deletes it.
                    destination = Path.GetTempPath() + fi.Name.Substring(0, fi.Name.Length - 4);
                    if (targetSelectionForLoopbackRecording.MP3Support)
                    {
                        destination += ".MP3";
                        ConvertWAV2MP3(source, destination);
                    }
                    else 
                    {
                        destination += ".WMA";
                        ConvertWAV2WMA(source, destination);
                    }

                    // The recorded length is passed as returned by the record dialog. The CD path
                    // instead multiplies its summed track times by 1000.
                    Convert2MFF(destination, recLength);
                    break;

                case RipFormat.MP3:
                    ConvertWAV2MP3(source, targetSelectionForLoopbackRecording.TargetFilename);
                    break;

                case RipFormat.WAV:
                    // The existing file is deleted first because File.Move does not overwrite a
                    // destination.
                    if (File.Exists(targetSelectionForLoopbackRecording.TargetFilename))
                    {
                        File.Delete(targetSelectionForLoopbackRecording.TargetFilename);
                    }

                    File.Move(source, targetSelectionForLoopbackRecording.TargetFilename);
                    break;

                case RipFormat.WMA:
                    ConvertWAV2WMA(source, targetSelectionForLoopbackRecording.TargetFilename);
                    break;
            }

            // Reached only if every step above returns normally.
            renderForm.DoClose();
        }

        /// <summary>
        /// Creates a fresh tester, starts capturing from the given device and streams it to the
        /// temp WAV named after the loopback target. It then shows the record dialog modally, so
        /// the method blocks for the whole recording.
        /// </summary>
        private int StartRecordingFromDevice(string device, bool loopback)
        {
            tester = new AudioTester.Tester();

            if (loopback)
            {
                string playDevice=mixer.GetAssociatedDevice(StudyAudioDevice.Microphone).FullName;
                // In loopback mode, the device associated with the microphone is passed as the
                // play device along with the loopback flag.
                tester.StartRecord(device, playDevice, true);
            }
            else
            {
                tester.StartRecord(device);
            }

            FileInfo fi = new FileInfo(targetSelectionForLoopbackRecording.TargetFilename);
            tester.StartFileWrite(Path.GetTempPath() + fi.Name.Substring(0, fi.Name.Length - 4) + ".WAV");

            RecordForm dialog = new RecordForm();

            dialog.Localize(LOCAL);

            // The dialog's pause event is forwarded to the tester so recording can pause without
            // closing the dialog.
            dialog.eventPauseClicked += new RecordForm.delegatePauseClicked(recordForm_eventPauseClicked);
            dialog.ShowDialog();

            // The length is read before the dialog is disposed.
            int recordLength = dialog.GetLength;

            // Capture stops before the file writer is stopped.
            tester.StopRecord();
            tester.StopFileWrite();

            dialog.Close();
            dialog.Dispose();

            return recordLength;
        }

        void recordForm_eventPauseClicked()
        {
            tester.PauseRecord();
        }

        /// <summary>
        /// Rips the selected tracks to temporary WAV files while the progress dialog blocks the UI
        /// thread. The drive is locked for the whole rip and unlocked and closed only after the
        /// dialog has closed.
        /// </summary>
        private void DoCDWaveRip()
        {
            tracksToRip = targetSelectionForAudioCD.TracksToRip;

            if (targetSelectionForAudioCD.RipToSingleFile)
            {
                // A single-file rip reports 0–100. A per-track rip gives each track its own 100
                // units, so three tracks span 0–300.
                ripProgress = new RipProgressForm(0, 100);
            }
            else
            {
                ripProgress = new RipProgressForm(0, tracksToRip.Count * 100);
            }

            ripProgress.Localize(LOCAL);
            // Registered before the dialog is shown, so closing the dialog always stops and clears
            // the rip thread.
            ripProgress.FormClosed += new FormClosedEventHandler(ripProgress_FormClosed);
            CD.RIP_Open(sourceSelectionControl.GetSelectedDrive());
            CD.RIP_LockCD();

            progressCallback = CD_Rip_Progress;
            CD.RIP_SetProgressCallBack(progressCallback);

            // The per-track progress callback is registered only for single-file rips. In
            // per-track mode the overall callback already reports each track's progress.
            if (targetSelectionForAudioCD.RipToSingleFile)
            {
                trackProgressCallback = CD_Rip_TrackProgress;
                CD.RIP_SetTrackProgressCallBack(trackProgressCallback);
            }

            ripThread = new Thread(RipCD2WAVThread);
            // The worker starts before ShowDialog, and its callbacks reach the dialog through
            // BeginInvoke.
            ripThread.Start();
            ripProgress.ShowDialog(this);

            CD.RIP_UnlockCD();
            CD.RIP_Close();
        }

        /// <summary>
        /// Runs on the encoding thread after the WAV rip. It turns the temp WAV files into the
        /// chosen format in RipFolder and steps the rendering form's progress bar once per track.
        /// It ends by closing that form.
        /// </summary>
        private void DoCDRipEncoding()
        {
            string source="", destination="";
            int recLength;

            RipFormat rf = targetSelectionForAudioCD.RipTargetFormat;

            switch (rf)
            {
                case RipFormat.MFF:
                    // The drive is reopened only to sum the selected tracks' times for the MFF
                    // length. It is closed again before any conversion.
                    CD.RIP_Open(sourceSelectionControl.GetSelectedDrive());
                    CD.RIP_LockCD();

                    recLength = 0;

                    foreach (int trackNo in targetSelectionForAudioCD.TracksToRip)
                    {
                        recLength += CD.RIP_GetTrackTime(trackNo);
                    }

                    CD.RIP_UnlockCD();
                    CD.RIP_Close();

                    // The MFF branch always reads the single-file temp WAV name and writes its MP3
                    // or WMA intermediate next to it in the temp folder.
                    source = Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.WAV";
                    destination = Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio";

                    if (targetSelectionForAudioCD.MP3Support)
                    {
                        destination += ".MP3";
                        ConvertWAV2MP3(source, destination);
                    }
                    else
                    {                       
                        destination += ".WMA";
                        ConvertWAV2WMA(source, destination);
                    }

                    // Example: track times 180 and 240 sum to 420, so Convert2MFF receives 420000.
                    Convert2MFF(destination, recLength*1000);
                    break;

                case RipFormat.WAV:
                    if (targetSelectionForAudioCD.RipToSingleFile)
                    {
                        source = Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.WAV";
                        destination = targetSelectionForAudioCD.RipFolder + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.WAV";

                        if (File.Exists(destination))
                        {
                            File.Delete(destination);
                        }

                        File.Move(source, destination);
                    }
                    else
                    {
                        // The progress value starts at 1 and rises by one per track, so the last
                        // track fills the range 0–Count set in StartAudioCDRipping.
                        int progress = 1;

                        foreach (int trackNo in targetSelectionForAudioCD.TracksToRip)
                        {
                            // Track numbers are zero-based, while file names are one-based: track
                            // 0 gives "_Track_1". These names match the ones written by
                            // RipCD2WAVThread.
                            source = Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio_Track_" + (trackNo + 1).ToString() + ".WAV";
                            destination = targetSelectionForAudioCD.RipFolder + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio_Track_" + (trackNo + 1).ToString() + ".WAV";

                            // Deleted first because File.Move does not overwrite an existing file.
                            if (File.Exists(destination))
                            {
                                File.Delete(destination);
                            }

                            File.Move(source, destination);
                            renderForm.SetProgressBarValue(progress++);
                        }
                    }
                    break;

                case RipFormat.WMA:
                    if (targetSelectionForAudioCD.RipToSingleFile)
                    {
                        source = Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.WAV";
                        destination = targetSelectionForAudioCD.RipFolder + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.WMA";

                        ConvertWAV2WMA(source, destination);
                    }
                    else
                    {
                        int progress = 1;

                        foreach (int trackNo in targetSelectionForAudioCD.TracksToRip)
                        {
                            source = Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio_Track_" + (trackNo + 1).ToString() + ".WAV";
                            destination = targetSelectionForAudioCD.RipFolder + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio_Track_" + (trackNo + 1).ToString() + ".WMA";
                            ConvertWAV2WMA(source, destination);
                            renderForm.SetProgressBarValue(progress++);                            
                        }
                    }

                    break;

                case RipFormat.MP3:
                    if (targetSelectionForAudioCD.RipToSingleFile)
                    {
                        source = Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.WAV";
                        destination = targetSelectionForAudioCD.RipFolder + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.MP3";

                        ConvertWAV2MP3(source, destination);
                    }
                    else
                    {
                        int progress = 1;

                        foreach (int trackNo in targetSelectionForAudioCD.TracksToRip)
                        {
                            source = Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio_Track_" + (trackNo + 1).ToString() + ".WAV";
                            destination = targetSelectionForAudioCD.RipFolder + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio_Track_" + (trackNo + 1).ToString() + ".MP3";
                            ConvertWAV2MP3(source, destination);
                            renderForm.SetProgressBarValue(progress++);                            
                        }
                    }

                    break;
            }

            

            renderForm.DoClose();
        }

        private void StartAudioCDRipping()
        {
            DoCDWaveRip();

            // The encoding thread calls SetProgressBarValue and DoClose on renderForm, so it starts
            // only once the form is shown. DoCDWaveRip returns only after the WAV ripping dialog
            // has closed.
            if (targetSelectionForAudioCD.RipToSingleFile)
            {
                renderForm = new RenderingForm(0, 1);
                renderForm.SetProgressBarValue(1);
            }
            else
            {
                // In per-track mode the bar runs from 0 to the number of selected tracks and is
                // advanced by DoCDRipEncoding. A single-file rip already shows its one step as
                // done.
                renderForm = new RenderingForm(0, tracksToRip.Count);
            }

            ThreadDoCDRipEncoding = new Thread(DoCDRipEncoding);
            renderForm.Shown += delegate { ThreadDoCDRipEncoding.Start(); };

            renderForm.ShowDialog(this);

            renderForm.Dispose();
            MessageBox.Show(LOCAL.GetString("CDRIP_SELECTSOURCE_RIPPING_COMPLETE", "Ripping complete! Press OK to close the application."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Application.Exit();
        }

        /// <summary>
        /// Adds one bookmark per selected track at the summed time of the tracks before it. For
        /// example, track times 180 and 240 give starts of 0 and 180000. Slots count from 0 and ids
        /// from 1, leaving id 0 to the main annotation.
        /// </summary>
        private void CreateAutomaticBookmarks(CTimeline timeline)
        {
            CD.RIP_Open(sourceSelectionControl.GetSelectedDrive());
            CD.RIP_LockCD();

            int startPos = 0;
            short guiSlot = 0;

            foreach (int trackId in targetSelectionForAudioCD.TracksToRip)
            {
                annotationArrayCount++;

                CAnnotation ann = new CAnnotation();
                ann.iAVQTrackType = TAVQTrackType.Audio;
                ann.iGuiSlot = guiSlot;
                ann.iId = (short)(guiSlot+1);
                ann.iStartPos = startPos * 1000;
                ann.iType = TAnnotationType.Bookmark;

                listAnnotations.Add(ann);

                // Each bookmark gets its own property container. The AnnotationUpdated event is
                // forwarded by EventCall to the timeline.
                uint prop=GetPropertyContainer();
                SetProperty<CAnnotation>(TProperty.Annotation, ann, prop);
                EventCall(TEventCall.AnnotationUpdated, prop);

                guiSlot++;

                startPos += CD.RIP_GetTrackTime(trackId);
            }

            CD.RIP_UnlockCD();
            CD.RIP_Close();
        }

        /// <summary>
        /// Builds a new timeline holding one audio annotation that spans the whole recording, plus
        /// optional track bookmarks. It then asks a new XML parser to save a SMIL file and waits
        /// for completion, then deletes the intermediate audio file.
        /// </summary>
        private void Convert2MFF(string source, int recLength)
        {
            // The timeline must exist before the EventCall below, because EventCall forwards
            // non-read events only when a timeline is set.
            this.timeline = new CTimeline(this);

            CAnnotation ann = new CAnnotation();
            ann.iAVQTrackType = TAVQTrackType.Audio;
            ann.iData = "";
            ann.iFilename = source;
            ann.iGuiSlot = 0;
            ann.iId = 0;
            ann.iLabel = "";
            ann.iPeriod = recLength;
            ann.iSeekPosition = 0;
            ann.iStartPos = 0;
            ann.iState = TAnnotationState.AnnotationInIdle;
            ann.iSubtitles = null;
            ann.iType = TAnnotationType.Annotation;

            // The bookmark counter restarts for each package, but listAnnotations keeps earlier
            // entries.
            annotationArrayCount = 0;
            listAnnotations.Add(ann);

            uint prop = GetPropertyContainer();
            SetProperty<CAnnotation>(TProperty.Annotation, ann, prop);
            EventCall(TEventCall.AnnotationUpdated, prop);

            // Automatic bookmarks apply only to CD sources with the option ticked.
            if (sourceSelectionControl.SourceSelection == RipSource.CDAudio && targetSelectionForAudioCD.AutomaticBookmarks)
            {
                CreateAutomaticBookmarks(timeline);
            }            

            // create mff file
            this.xmlParser = new CXmlParser(this);
            this.xmlParser.SetEventCall(TEventCall.SaveFileAsSmil);
            MFFReady = false;
            this.xmlParser.EventCall();

            // Busy-waits on this worker thread until EventCall receives AnnotationRead and sets
            // MFFReady. The flag is cleared before the save request is issued, so a save that
            // completes at once still ends the wait. If the callback never arrives, this thread
            // never reaches DoClose and the rendering dialog stays open.
            while(!MFFReady)
            {
                Thread.Sleep(100);
            }

            // Deletion errors are ignored, so a missing or locked intermediate file does not stop
            // DoClose from being reached by the caller.
            try
            {
                File.Delete(source);
            }
            catch { }
        }

        /// <summary>
        /// Each conversion uses a new helper bound to this form as its host.
        /// </summary>
        private void ConvertWAV2WMA(string source, string destination)
        {
            CDxShHelper dxSh = new CDxShHelper(this);
            dxSh.wmaconv(source, destination);
        }

        private void ConvertWAV2MP3(string source, string destination)
        {
            CDxShHelper dxSh = new CDxShHelper(this);
            dxSh.GenerateMp3(source, destination);
        }

        /// <summary>
        /// Computes the temp WAV and WMA paths for the current source using the same naming rules
        /// as the rip and encoding code. Other sources yield null for both.
        /// </summary>
        private void FindFilesForMFF(out string source, out string destination)
        {
            switch (sourceSelectionControl.SourceSelection)
            {
                case RipSource.CDAudio:
                    source = Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.WAV";
                    destination = Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.WMA";
                    break;

                case RipSource.InternetAudio:
                case RipSource.LineIn:
                    FileInfo fi = new FileInfo(targetSelectionForLoopbackRecording.TargetFilename);
                    source = Path.GetTempPath() + fi.Name.Substring(0, fi.Name.Length - 4) + ".WAV";
                    destination = Path.GetTempPath() + fi.Name.Substring(0, fi.Name.Length - 4) + ".WMA";
                    break;

                default:
                    source = null;
                    destination = null;
                    break;
            }
        }

        private void XmlParserCallback(TError error, TEventCall eventcall)
        {

        }

        private void eventcallback(TEventCallback aEventcallback)
        {
            //No need for this. Keep system design understandable.
        }

        private void setpropertystring(TProperty aPropertyType, string aValue)
        {
            //No need for this. Keep system design understandable.
        }

        /// <summary>
        /// Runs on the UI thread when the WAV rip dialog closes, before ShowDialog in DoCDWaveRip
        /// returns. Extraction is therefore stopped before the drive is unlocked and closed.
        /// </summary>
        private void ripProgress_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (ripThread.IsAlive)
            {
                CD.RIP_StopExtractTrack();
            }

            ripThread.Abort();
            ripThread = null;
        }

        /// <summary>
        /// Runs on the rip thread. A single-file rip extracts every selected track into one temp
        /// WAV. Otherwise tracks are extracted one at a time, and each is polled every 100 ms until
        /// done before the next one starts.
        /// </summary>
        private void RipCD2WAVThread()
        {
            if (targetSelectionForAudioCD.RipToSingleFile)
            {
                CD.RIP_ExtractTracks(tracksToRip.ToArray(), tracksToRip.Count, Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.WAV");
                while (!CD.RIP_IsDone())
                {
                    Thread.Sleep(100);
                }
            }
            else
            {
                foreach (int trackNo in tracksToRip)
                {
                    CD.RIP_ExtractTrack(trackNo, Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio_Track_" + (trackNo + 1).ToString() + ".WAV");
                    while (!CD.RIP_IsDone())
                    {
                        Thread.Sleep(100);
                    }
                }
            }
        }

        /// <summary>
        /// Called from the rip side and re-posted to the UI thread with BeginInvoke, so the rip
        /// thread does not wait for the UI. The count becomes the track bar value.
        /// </summary>
        private void CD_Rip_TrackProgress(int track, int count)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CD.DelegateSetProgressCallback(CD_Rip_TrackProgress), new object[] { track, count });
                return;
            }

            ripProgress.SetTrackProgress(count);

            string tmpStr = LOCAL.GetString("CDRIP_SELECTSOURCE_CURRENTLY_RIPPING", "Currently ripping Track #1 (#2 of #3)");
            // Example: with tracks [2, 5, 7] selected and track 5 reported, the text reads
            // "Currently ripping Track 6 (2 of 3)".
            tmpStr = tmpStr.Replace("#1", (track + 1).ToString());
            tmpStr = tmpStr.Replace("#2", (tracksToRip.IndexOf(track) + 1).ToString());
            tmpStr = tmpStr.Replace("#3", tracksToRip.Count.ToString());
            ripProgress.SetTrackText(tmpStr);
        }

        /// <summary>
        /// Overall progress callback. In single-file mode the count is already the total
        /// percentage. In per-track mode it drives both the track display and the running total.
        /// </summary>
        private void CD_Rip_Progress(int track, int count)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CD.DelegateSetProgressCallback(CD_Rip_Progress), new object[] { track, count });
                return;
            }

            if (targetSelectionForAudioCD.RipToSingleFile)
            {
                ripProgress.SetTotalProgress(count);

                string tmpStr = LOCAL.GetString("CDRIP_SELECTSOURCE_TOTAL_PROGRESS", "Total progress #1 %");
                tmpStr = tmpStr.Replace("#1", count.ToString());
                ripProgress.SetTotalText(tmpStr);
            }
            else
            {
                ripProgress.SetTrackProgress(count);

                string tmpStr = LOCAL.GetString("CDRIP_SELECTSOURCE_CURRENTLY_RIPPING", "Currently ripping Track #1 (#2 of #3)");
                tmpStr = tmpStr.Replace("#1", (track + 1).ToString());
                tmpStr = tmpStr.Replace("#2", (tracksToRip.IndexOf(track) + 1).ToString());
                tmpStr = tmpStr.Replace("#3", tracksToRip.Count.ToString());
                ripProgress.SetTrackText(tmpStr);

                // Each earlier track adds 100 units. With three tracks and the second at 50, the
                // bar shows 150 of 300.
                ripProgress.SetTotalProgress(count + tracksToRip.IndexOf(track) * 100);

                string tmpStr2 = LOCAL.GetString("CDRIP_SELECTSOURCE_TOTAL_PROGRESS", "Total progress #1 %");
                // Same example: (1*100 + 50) * 100 / 300 = 50, using integer division so fractions
                // are truncated.
                tmpStr2 = tmpStr2.Replace("#1", (((tracksToRip.IndexOf(track) * 100 + count) * 100) / (tracksToRip.Count * 100)).ToString());
                ripProgress.SetTotalText(tmpStr2);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Restores the Next caption and returns to the first page. The state setter disables Back
        /// again there.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            buttonNext.Text = LOCAL.GetString("CDRIP_BUTTON_NEXT", "Next >");
            MyWindowState = Ripper.WindowState.SourceSelection;
        }

        #region IPlayerApi Members

        public void StartMicRecord()
        {

        }

        public void StopMicRecord()
        {

        }

        public void StartVoipRecord()
        {

        }

        public void StopVoipRecord()
        {

        }

        /// <summary>
        /// Uses property container 0 when none is given.
        /// </summary>
        public void EventCall(TEventCall aEventCall)
        {
            EventCall(aEventCall, 0);
        }

        /// <summary>
        /// AnnotationRead is the completion signal for an MFF save. The intermediate WMA files for
        /// the current source are deleted with errors ignored, and then MFFReady is set, which ends
        /// the wait in Convert2MFF. Every other event goes to the timeline and is dropped while no
        /// timeline exists.
        /// </summary>
        public void EventCall(TEventCall aEventCall, uint aPropertyContainer)
        {
            if (aEventCall == TEventCall.AnnotationRead)
            {
                switch (sourceSelectionControl.SourceSelection)
                {
                    case RipSource.CDAudio:
                        if (targetSelectionForAudioCD.RipToSingleFile)
                        {
                            try
                            {
                                File.Delete(Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.WMA");
                            }
                            catch
                            {
                                // Ignore file deletion errors
                            }
                        }
                        else
                        {
                            foreach (int trackNo in tracksToRip)
                            {
                                try
                                {
                                    File.Delete(Path.GetTempPath() + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio_Track_" + (trackNo + 1).ToString() + ".WMA");
                                }
                                catch { }
                            }
                        }

                        break;

                    case RipSource.InternetAudio:
                    case RipSource.LineIn:
                        try
                        {
                            // Rebuilds the same temp name pattern as DoLoopbackEncoding: the
                            // target name minus four characters, in the temp folder.
                            FileInfo fi = new FileInfo(targetSelectionForLoopbackRecording.TargetFilename);
                            File.Delete(Path.GetTempPath() + fi.Name.Substring(0, fi.Name.Length - 4) + ".WMA");
                        }
                        catch { }
                        break;
                }

                MFFReady = true;
            }
            else
            {
                if (timeline != null)
                {
                    timeline.EventCall(aEventCall, aPropertyContainer);
                }
            }
        }

        public void AnnotationCall(TAnnotationCallType aAnnotationCallType, IAnnotation aAnnotation)
        {
        }

         public void AnnotationCall(TAnnotationCallType aAnnotationCallType, IAnnotation aAnnotation, uint aPropertyContainer)
        {

        }

        public void AsyncAnnotationCall(TAnnotationCallType aAnnotationCallType, IAnnotation aAnnotation, uint aPropertyContainer)
        {

        }

        public void AsyncEventCallback(TEventCallback aEventCallback)
        {

        }

        public void TimelineInfoHandler(TimelineInfo aInfo)
        {

        }

        public bool TryGetProperty<T>(TProperty aPropertyType, uint aPropContainer, ref T aOutValue)
        {
            return properties.TryGetProperty<T>(aPropertyType, aPropContainer, ref aOutValue);
        }

        public T GetProperty<T>(TProperty aPropertyType)
        {
            return GetProperty<T>(aPropertyType, 0);
        }

        /// <summary>
        /// ConvertedInputFile is answered from the current target settings instead of the store. A
        /// CD source gives the fixed-name .MFF path in RipFolder, and line-in or loopback gives the
        /// chosen target file. Every other property and source falls through to the property
        /// container.
        /// </summary>
        public T GetProperty<T>(TProperty aPropertyType, uint aPropContainer)
        {
            if (aPropertyType == TProperty.ConvertedInputFile)
            {
                switch (sourceSelectionControl.SourceSelection)
                {
                    case RipSource.CDAudio:
                        // The string is cast through object so it can be returned as the generic
                        // type. A caller asking for a non-string type gets an
                        // InvalidCastException.
                        return (T)(object)(targetSelectionForAudioCD.RipFolder + targetSelectionForAudioCD.RipFilePrefix + "SANAKOCDAudio.MFF");
                        
                    case RipSource.InternetAudio:
                    case RipSource.LineIn:
                        return (T)(object)targetSelectionForLoopbackRecording.TargetFilename;
                }
            }

            return properties.GetProperty<T>(aPropertyType, aPropContainer);
        }

        /// <summary>
        /// Writes into container 0, the same default used by the two-argument GetProperty.
        /// </summary>
        public void SetProperty<T>(TProperty aPropertyType, T aValue)
        {
            properties.SetProperty<T>(aPropertyType, aValue, 0);
        }

        public void SetProperty<T>(TProperty aPropertyType, T aValue, uint aPropContainer)
        {
            properties.SetProperty<T>(aPropertyType, aValue, aPropContainer);
        }

        /// <summary>
        /// Hands out a new container id from the store, so each annotation's properties are kept
        /// apart.
        /// </summary>
        public uint GetPropertyContainer()
        {
            return properties.GetPropertyContainer();
        }




        #endregion

        #region IPlayerApiXml Members

        public void XmlParserReady(TError aError, TEventCall aEventCall)
        {
            // not used
        }


        #endregion

        #region IPlayerApiTimeline Members

        /// <summary>
        /// Requires Convert2MFF to have created the timeline first. Before that the field is null.
        /// </summary>
        public List<IAnnotation> GetTimelineAnnotations()
        {
            return timeline.GetAnnotations();
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The button positions set here are overwritten whenever MyWindowState is
        /// assigned, and scaling is based on a 192 DPI design size.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonCancel.Location = new System.Drawing.Point(512, 382);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(158, 56);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonNext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonNext.Location = new System.Drawing.Point(310, 382);
            this.buttonNext.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(158, 56);
            this.buttonNext.TabIndex = 13;
            this.buttonNext.Text = "Next >";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonBack.Location = new System.Drawing.Point(140, 382);
            this.buttonBack.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(158, 56);
            this.buttonBack.TabIndex = 14;
            this.buttonBack.Text = "< Back";
            this.buttonBack.UseVisualStyleBackColor = false;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // SourceSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(698, 452);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.MaximizeBox = false;
            this.Name = "SourceSelection";
            this.Text = "Pridelio Ripping Tool";
            this.ResumeLayout(false);
        }
    }
}

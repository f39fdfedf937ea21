/*
 * Runs the wizard's CD pages end to end on disc folders made by Audio.Disc, where each folder of
 * the ':'-separated disc string is one drive and the first is D. Each step sends a Driver command,
 * and Until waits for an expected answer before the test goes on, so no check reads a page that
 * has not changed yet. Results are checked in message box texts, track check boxes, the play label
 * and the ripped files.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Ripper.Tests
{
    public class CdTests
    {
        /// <summary>
        /// No disc folder leaves no drive to choose, and an empty folder gives drive D with no
        /// tracks; either way Next shows a message and the first page stays.
        /// </summary>
        [Theory]
        [InlineData(false, "Select a CD-drive containing an audio-CD before proceeding.")]
        [InlineData(true, "Insert Audio CD in the selected CD-drive before proceeding.")]
        public void NextWithNoDriveOrAnEmptyDiscShowsWhyAndStays(bool drive, string why)
        {
            string home = Wizard.NewFolder();
            using (var wizard = new Wizard(home, drive ? Audio.Disc(home) : null, "Lab1", "en"))
            {
                wizard.Until("get|buttonNext|Text", "&Next >");
                Assert.Equal(drive ? "D" : "", wizard.Get("comboBoxCDDrives"));
                wizard.Click("buttonNext");
                Assert.Equal(why, wizard.Message());
                wizard.Click("OK");
                // Waiting for the box to close before checking the button proves the wizard stayed
                // on the first page.
                wizard.Until("message", "none");
                Assert.Equal("&Next >", wizard.Get("buttonNext"));
            }
        }

        [Fact]
        public void TheTrackListOffersEveryTrackOfTheChosenDriveAndSelectAllChecksOrClearsThemAll()
        {
            string home = Wizard.NewFolder();
            string empty = Directory.CreateDirectory(Path.Combine(home, "empty")).FullName;
            // The first drive is an empty folder and the second holds three 1-second tracks, so
            // index 1 picks the drive that has a disc.
            using (var wizard = new Wizard(home, empty + ":" + Audio.Disc(home, 1, 1, 1), "Lab1", "en"))
            {
                wizard.Until("get|buttonNext|Text", "&Next >");
                Assert.Equal("ok", wizard.Send("set|comboBoxCDDrives|SelectedIndex|1"));
                wizard.Click("buttonNext");
                wizard.Until("get|buttonNext|Text", "Rip CD");
                // Every track starts checked, and Track 4 answers missing because the disc has
                // three tracks.
                Assert.Equal(new[] { "True", "True", "True", "missing" }, new[] { "Track 1", "Track 2", "Track 3", "Track 4" }.Select(t => wizard.Get(t, "Checked")));

                // Clearing one track clears Select all; clicking Select all then checks every
                // track, and a second click clears them all.
                wizard.Click("Track 2");
                Assert.Equal("False", wizard.Get("checkBoxSelectAllTracks", "Checked"));
                wizard.Click("checkBoxSelectAllTracks");
                Assert.Equal("True", wizard.Get("Track 2", "Checked"));
                wizard.Click("checkBoxSelectAllTracks");
                Assert.Equal(new[] { "False", "False", "False" }, new[] { "Track 1", "Track 2", "Track 3" }.Select(t => wizard.Get(t, "Checked")));

                // With nothing checked, Rip CD only warns.
                wizard.Click("buttonNext");
                Assert.Equal("Select a track to rip before starting the ripping operation.", wizard.Message());
                wizard.Click("OK");
                wizard.Until("message", "none");
                Assert.Equal("Rip CD", wizard.Get("buttonNext"));
            }
        }

        [Fact]
        public void PlayShowsTheTrackUntilItEndsOrIsClosed()
        {
            string home = Wizard.NewFolder();
            using (var wizard = new Wizard(home, Audio.Disc(home, 2, 1), "Lab1", "en"))
            {
                wizard.Until("get|buttonNext|Text", "&Next >");
                wizard.Click("buttonNext");
                wizard.Until("get|buttonNext|Text", "Rip CD");

                wizard.Click("Play");
                // Track 1 is 2 s long (352800 bytes at 176400 a second), so its length shows as
                // 00:00:02; the label answers missing once the track has ended.
                wizard.Until("get|labelPlayText|Text", "Playing Track 1 at 00:00:01 of 00:00:02");
                wizard.Until("get|labelPlayText|Text", "missing");

                // The second play is ended early with the close button.
                wizard.Click("Play");
                wizard.Until("get|buttonClose|Visible", "True");
                wizard.Click("buttonClose");
                wizard.Until("get|buttonClose|Visible", "missing");
            }
        }

        [Fact]
        public void RippingToWavWritesEachCheckedTrackIntoTheBrowsedFolder()
        {
            string home = Wizard.NewFolder(), tutor = Path.Combine(home, "tutor");
            // Mono keeps the current user's registry as folders under ~/.mono/registry, with each
            // key's values in values.xml; this one is the Settings key under the student registry
            // root, and TutorFilesPath becomes the first rip folder.
            string settings = Path.Combine(home, ".mono/registry/CurrentUser/software/ripper/student/settings");
            Directory.CreateDirectory(settings);
            File.WriteAllText(Path.Combine(settings, "values.xml"), "<values><value name=\"TutorFilesPath\" type=\"string\">" + tutor + "</value></values>");
            string disc = Audio.Disc(home, 1, 2, 1);
            using (var wizard = new Wizard(home, disc, "Lab1", "en"))
            {
                wizard.Until("get|buttonNext|Text", "&Next >");
                wizard.Click("buttonNext");
                wizard.Until("get|labelRipTargetFolder|Text", tutor);
                Assert.True(Directory.Exists(tutor));

                wizard.Click("buttonBrowserFolder");
                wizard.Until("get|OK|Visible", "True");
                wizard.Click("OK");
                // The browser's OK picks home, which the label shows with a trailing backslash.
                wizard.Until("get|labelRipTargetFolder|Text", home + "\\");
                // This unchecks Track 2 and chooses WAV; the click on the single-file box turns
                // that option off, since it is checked once WAV is chosen, as the next test shows.
                wizard.Click("Track 2");
                wizard.Click("radioButtonWAV");
                wizard.Click("checkBoxRipToSingleFile");
                Assert.Equal("ok", wizard.Send("set|textBoxPrefix|Text|my_"));
                wizard.Click("buttonNext");

                Assert.Equal("Ripping complete! Press OK to close the application.", wizard.Message());
                // Each checked track becomes prefix + SANAKOCDAudio_Track_N.WAV holding exactly
                // that track's audio; Track 2 is skipped, and the tutor folder gets nothing
                // because the browsed folder replaced it.
                Assert.Equal(Audio.Data(Path.Combine(disc, "track01.wav")), Audio.Data(Path.Combine(home, "my_SANAKOCDAudio_Track_1.WAV")));
                Assert.Equal(Audio.Data(Path.Combine(disc, "track03.wav")), Audio.Data(Path.Combine(home, "my_SANAKOCDAudio_Track_3.WAV")));
                Assert.False(File.Exists(Path.Combine(home, "my_SANAKOCDAudio_Track_2.WAV")));
                Assert.Empty(Directory.GetFiles(tutor));
                wizard.Click("OK");
                // Exit code 0: OK on the final message ends the program normally.
                Assert.Equal(0, wizard.WaitForExit());
            }
        }

        [Fact]
        public void RippingToASingleWavJoinsTheCheckedTracksAndCancelAsksFirst()
        {
            string home = Wizard.NewFolder();
            string disc = Audio.Disc(home, 2, 1, 2);
            using (var wizard = new Wizard(home, disc, "Lab1", "en"))
            {
                wizard.Until("get|buttonNext|Text", "&Next >");
                wizard.Click("buttonNext");
                wizard.Until("get|buttonNext|Text", "Rip CD");
                wizard.Click("Track 2");
                wizard.Click("radioButtonWAV");
                Assert.Equal("True", wizard.Get("checkBoxRipToSingleFile", "Checked"));
                wizard.Click("buttonNext");

                // Cancel is clicked only once ripping shows progress, so the question interrupts a
                // rip that is running.
                wizard.Until("get|progressBarTotalProgress|Visible", "True");
                wizard.Click("buttonCancel");
                Assert.Equal("Are you sure you want cancel the ripping operation?", wizard.Message());
                // Answering No lets ripping run to completion.
                wizard.Click("No");

                Assert.Equal("Ripping complete! Press OK to close the application.", wizard.Message());
                // The single file is track 1's audio followed directly by track 3's, with the
                // unchecked track 2 left out.
                var joined = Audio.Data(Path.Combine(disc, "track01.wav")).Concat(Audio.Data(Path.Combine(disc, "track03.wav")));
                Assert.Equal(joined, Audio.Data(Path.Combine(home, "SANAKOCDAudio.WAV")));
                wizard.Click("OK");
                Assert.Equal(0, wizard.WaitForExit());
            }
        }
    }
}

/*
 * Drives the ripper through its wizard pages and checks two things: which encoders the target
 * pages offer, and what ripping a disc writes. Each case starts the program in a fresh home
 * folder, so files from one case never reach the next. Dispose kills the program if it is still
 * running and deletes the folder. The fifth program argument, "MP3" or empty, decides whether MP3
 * can be chosen.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Ripper.Tests
{
    public class EncodingTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Mp3IsOfferedOnBothTargetPagesOnlyWhenStartedWithMp3(bool mp3)
        {
            string home = Wizard.NewFolder();
            // Associating an Internet device enables radioButtonInternetAudio, so the recording
            // target page can be reached after the disc page.
            Wizard.Associate(home, new Dictionary<string, string> { { "Internet", "internet.wav" } });
            using (var wizard = new Wizard(home, Audio.Disc(home, 1), "Lab1", "en", mp3 ? "MP3" : ""))
            {
                string offered = mp3 ? "ok" : "disabled";
                wizard.Until("get|buttonNext|Text", "&Next >");
                wizard.Click("buttonNext");
                wizard.Until("get|buttonNext|Text", "Rip CD");
                // The driver answers "disabled" instead of "ok" for a control that can't be
                // clicked, so the expected answer tells whether MP3 is on offer.
                Assert.Equal(offered, wizard.Send("click|radioButtonMP3"));

                wizard.Click("buttonBack");
                wizard.Until("get|buttonNext|Text", "Next >");
                wizard.Click("radioButtonInternetAudio");
                wizard.Click("buttonNext");
                wizard.Until("get|buttonNext|Text", "Record");
                Assert.Equal(offered, wizard.Send("click|radioButtonMP3"));
            }
        }

        [Theory]
        [InlineData("WMA", false, "asf")]
        [InlineData("WMA", true, "asf")]
        [InlineData("MP3", false, "mp3")]
        [InlineData("MP3", true, "mp3")]
        public void RippingEncodesTheCheckedTracksIntoTheNamedFiles(string format, bool single, string container)
        {
            string home = Wizard.NewFolder();
            using (var wizard = new Wizard(home, Audio.Disc(home, 1, 2, 3), "Lab1", "en", "MP3"))
            {
                wizard.Until("get|buttonNext|Text", "&Next >");
                wizard.Click("buttonNext");
                wizard.Until("get|buttonNext|Text", "Rip CD");
                // Clicking Track 2 clears its check, so only tracks 1 and 3 are ripped.
                wizard.Click("Track 2");
                wizard.Click("radioButton" + format);
                if (!single)
                {
                    wizard.Click("checkBoxRipToSingleFile");
                }
                wizard.Click("buttonNext");
                Assert.Equal("Ripping complete! Press OK to close the application.", wizard.Message());

                // Expected lengths in seconds: tracks 1 and 3 last 1 and 3 seconds, and one file
                // holding both lasts 1 + 3 = 4.
                var expected = single
                    ? new Dictionary<string, double> { { "SANAKOCDAudio." + format, 4 } }
                    : new Dictionary<string, double> { { "SANAKOCDAudio_Track_1." + format, 1 }, { "SANAKOCDAudio_Track_3." + format, 3 } };
                // GetFiles lists files only, so the tmp folder the Wizard creates in home is not
                // counted.
                Assert.Equal(expected.Count, Directory.GetFiles(home).Length);
                foreach (var file in expected)
                {
                    var (name, seconds) = Audio.Probe(Path.Combine(home, file.Key));
                    Assert.Equal(container, name);
                    Assert.InRange(seconds, file.Value - 1, file.Value + 1);
                }
            }
        }
    }
}

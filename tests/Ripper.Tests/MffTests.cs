/*
 * Rips a four-track disc into an MFF file and checks the result. The file is a zip archive whose
 * SMIL document names the encoded audio and, when asked, holds one bookmark per checked track. The
 * test checks the archive, the audio inside it and the exit code.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Ripper.Tests
{
    public class MffTests
    {
        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void RippingToMffHoldsTheEncodedAudioAndABookmarkPerCheckedTrack(bool mp3, bool bookmarks)
        {
            string home = Wizard.NewFolder();
            using (var wizard = new Wizard(home, Audio.Disc(home, 1, 2, 3, 1), "Lab1", "en", mp3 ? "MP3" : ""))
            {
                wizard.Until("get|buttonNext|Text", "&Next >");
                wizard.Click("buttonNext");
                wizard.Until("get|buttonNext|Text", "Rip CD");
                // For the MFF target the single-file option can't be changed.
                Assert.Equal("False", wizard.Get("checkBoxRipToSingleFile", "Enabled"));
                wizard.Click("Track 2");
                // The prefix is put before every written name, as in my_SANAKOCDAudio.MFF.
                Assert.Equal("ok", wizard.Send("set|textBoxPrefix|Text|my_"));
                if (!bookmarks)
                {
                    wizard.Click("checkBoxCreateBookmarks");
                }
                wizard.Click("buttonNext");
                Assert.Equal("Ripping complete! Press OK to close the application.", wizard.Message());

                string audio = "my_SANAKOCDAudio." + (mp3 ? "MP3" : "WMA");
                using (var mff = ZipFile.OpenRead(Path.Combine(home, "my_SANAKOCDAudio.MFF")))
                {
                    XElement smil = Audio.Smil(mff);
                    XElement main = smil.Descendants("audio").Single();
                    Assert.Equal(audio, (string)main.Attribute("src"));
                    Assert.Equal("5000ms", (string)main.Attribute("dur"));
                    // With Track 2 cleared, tracks of 1, 3 and 1 seconds remain, 5000ms in all.
                    // The bookmarks, numbered 1 to 3, begin at 0ms, 1000ms (after 1 s) and 4000ms
                    // (after 1 + 3 s).
                    var expected = bookmarks ? new[] { "1 0ms", "2 1000ms", "3 4000ms" } : new string[0];
                    Assert.Equal(expected, smil.Descendants("area").Select(b => b.Attribute("id").Value + " " + b.Attribute("begin").Value));

                    string encoded = Path.Combine(home, "encoded");
                    mff.GetEntry(audio).ExtractToFile(encoded);
                    var (format, seconds) = Audio.Probe(encoded);
                    Assert.Equal(mp3 ? "mp3" : "asf", format);
                    Assert.InRange(seconds, 4, 6);
                }
                // No copy of the audio is left in the tmp folder that the Wizard sets as TMPDIR.
                Assert.False(File.Exists(Path.Combine(home, "tmp", audio)));
                wizard.Click("OK");
                Assert.Equal(0, wizard.WaitForExit());
            }
        }
    }
}

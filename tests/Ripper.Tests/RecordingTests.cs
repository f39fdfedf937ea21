/*
 * Records from an associated device, with no disc, into each target format, picks the file name
 * through the save dialog, and checks what was written. All three device roles point to one WAV
 * file holding a generated tone, so whichever device the source button picks, the recording should
 * be a part of that same data. Recording is stopped once the page shows one second, so lengths are
 * checked in ranges rather than exactly.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Ripper.Tests
{
    public class RecordingTests
    {
        [Theory]
        [InlineData("radioButtonInternetAudio", "WAV", "Waveform Audio File Format (*.WAV)")]
        [InlineData("radioButtonLineIn", "WMA", "Windows Media Audio (*.WMA)")]
        [InlineData("radioButtonInternetAudio", "MP3", "MPEG-1 Audio Layer 3 (*.MP3)")]
        [InlineData("radioButtonLineIn", "MFF", "Pridelio Multimedia Format (*.MFF)")]
        public void RecordingWritesWhatTheDeviceHeardIntoTheChosenFile(string source, string format, string filter)
        {
            string home = Wizard.NewFolder();
            byte[] heard = Audio.Tone(10, 7);
            Audio.Write(Path.Combine(home, "radio.wav"), heard);
            Wizard.Associate(home, new Dictionary<string, string> { { "Internet", "radio.wav" }, { "Aux", "radio.wav" }, { "Microphone", "radio.wav" } });
            using (var wizard = new Wizard(home, null, "Lab1", "en", "MP3"))
            {
                wizard.Until("get|buttonNext|Text", "&Next >");
                wizard.Click(source);
                wizard.Click("buttonNext");
                wizard.Until("get|buttonNext|Text", "Record");
                Assert.Equal(home + "\\MyRip.MFF", wizard.Get("labelTargetFile"));
                // Choosing WAV first means the click on the wanted format always changes the
                // selection, even for MFF, which is already selected by default.
                wizard.Click("radioButtonWAV");
                wizard.Click("radioButton" + format);
                Assert.Equal(home + "\\MyRip." + format, wizard.Get("labelTargetFile"));

                wizard.Click("buttonBrowse");
                // Waits for the save dialog, found by its file-type filter text; its name box is
                // then keyed by the default name MyRip.<format>.
                wizard.Until("get|" + filter + "|Visible", "True");
                Assert.Equal("ok", wizard.Send("set|MyRip." + format + "|Text|lesson." + format));
                wizard.Click("Save");
                string target = Path.Combine(home, "lesson." + format);
                wizard.Until("get|labelTargetFile|Text", target);

                wizard.Click("buttonNext");
                wizard.Until("get|labelRecordText|Text", "Recording at 1 seconds");
                wizard.Click("buttonEndRecording");
                Assert.Equal("Ripping complete! Press OK to close the application.", wizard.Message());

                switch (format)
                {
                    case "WAV":
                        byte[] recorded = Audio.Data(target);
                        // The file must hold between one and five seconds of samples, and they
                        // must equal the start of the tone byte for byte.
                        Assert.InRange(recorded.Length, Audio.BytesPerSecond, 5 * Audio.BytesPerSecond);
                        Assert.Equal(heard.Take(recorded.Length), recorded);
                        break;
                    case "MFF":
                        using (var mff = ZipFile.OpenRead(target))
                        {
                            XElement smil = Audio.Smil(mff);
                            XElement audio = smil.Descendants("audio").Single();
                            // The audio inside is MP3 because the program was started with MP3,
                            // and it takes the name chosen for the MFF file.
                            Assert.Equal("lesson.MP3", (string)audio.Attribute("src"));
                            string length = (string)audio.Attribute("dur");
                            // The duration is a whole number of seconds, from 2 to 5, and a
                            // recording carries no bookmarks.
                            Assert.True(new[] { "2000ms", "3000ms", "4000ms", "5000ms" }.Contains(length), length);
                            Assert.Empty(smil.Descendants("area"));
                            mff.GetEntry("lesson.MP3").ExtractToFile(Path.Combine(home, "encoded"));
                        }
                        Assert.Equal("mp3", Audio.Probe(Path.Combine(home, "encoded")).Item1);
                        Assert.False(File.Exists(Path.Combine(home, "tmp", "lesson.MP3")));
                        break;
                    default:
                        var (name, seconds) = Audio.Probe(target);
                        // WMA is stored in an ASF container, so the probe names it asf.
                        Assert.Equal(format == "WMA" ? "asf" : "mp3", name);
                        Assert.InRange(seconds, 1, 5);
                        break;
                }
                wizard.Click("OK");
                Assert.Equal(0, wizard.WaitForExit());
            }
        }
    }
}

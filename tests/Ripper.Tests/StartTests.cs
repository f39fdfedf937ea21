/*
 * Checks how the program starts. With valid arguments it shows the source page, and with a wrong
 * argument count only an error box. A localization file replaces the default texts, and an
 * associated device enables its source button.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Ripper.Tests
{
    public class StartTests
    {
        [Fact]
        public void ValidArgumentsOpenTheSourcePageAndCancelEndsTheProgram()
        {
            using (var wizard = new Wizard(Wizard.NewFolder(), null, "Lab1", "en"))
            {
                wizard.Until("get|radioButtonAudioCD|Checked", "True");
                Assert.Equal("Select source for the ripping operation", wizard.Get("labelSelectSourceInfo"));
                Assert.Equal("&Next >", wizard.Get("buttonNext"));
                Assert.Equal("False", wizard.Get("buttonBack", "Enabled"));
                wizard.Click("buttonCancel");
                Assert.Equal(0, wizard.WaitForExit());
            }
        }

        [Theory]
        [InlineData("Lab1")]
        [InlineData("Lab1 en MP3 extra")]
        public void AWrongArgumentCountEndsWithTheError(string arguments)
        {
            using (var wizard = new Wizard(Wizard.NewFolder(), null, arguments))
            {
                Assert.Equal("Invalid arguments!", wizard.Message());
                // The driver answers "missing" for a control it can't find, so no wizard page was
                // shown.
                Assert.Equal("missing", wizard.Get("buttonNext"));
                wizard.Click("OK");
                Assert.Equal(0, wizard.WaitForExit());
            }
        }

        [Fact]
        public void ALocalizationFileTextReplacesTheDefault()
        {
            // Bin is shared by every test, so the file is deleted in finally even when the test
            // fails.
            string file = Path.Combine(Wizard.Bin, "StudyLocalization.xx-TEST.txt");
            File.WriteAllLines(file, new[] { "CDRIP_BUTTON_NEXT=&Weiter >", "CDRIP_SOURCESELECTIONCONTROL_AUDIOCD=Audio-CD" });
            try
            {
                using (var wizard = new Wizard(Wizard.NewFolder(), null, "Lab1", "xx-TEST"))
                {
                    wizard.Until("get|buttonNext|Text", "&Weiter >");
                    Assert.Equal("Audio-CD", wizard.Get("radioButtonAudioCD"));
                    // A key absent from the file keeps the default English text.
                    Assert.Equal("Select source", wizard.Get("labelSelectSource"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AnAssociatedDeviceEnablesItsButtonAndBackReturnsToTheSourcePage()
        {
            string home = Wizard.NewFolder();
            // The path need not exist, because the association alone enables the button; Line In
            // stays disabled with no other device associated.
            Wizard.Associate(home, new Dictionary<string, string> { { "Internet", "/nowhere/internet.wav" } });
            using (var wizard = new Wizard(home, null, "Lab1", "en"))
            {
                wizard.Until("get|radioButtonInternetAudio|Enabled", "True");
                Assert.Equal("disabled", wizard.Send("click|radioButtonLineIn"));

                wizard.Click("radioButtonInternetAudio");
                wizard.Click("buttonNext");
                wizard.Until("get|buttonNext|Text", "Record");
                Assert.Equal(home + "\\MyRip.MFF", wizard.Get("labelTargetFile"));

                wizard.Click("buttonBack");
                wizard.Until("get|buttonNext|Text", "Next >");
                Assert.Equal("True", wizard.Get("radioButtonAudioCD", "Visible"));
            }
        }
    }
}

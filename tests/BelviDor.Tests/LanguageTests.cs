using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceSim;
using Xunit;

namespace BelviDor.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void AChosenLanguageRetextsTheWindowAndComesBackAtTheNextStart()
        {
            MainPanel form = TheProgram.Start();
            Line line = new Line("/dev/ttyUSB45");
            try
            {
                line.Start(new Device("mifare"));
                Button device = TheProgram.Find<Button>(form, "ButtonValtabex1");
                Assert.True(TheProgram.Wait(() => device.Visible, 5));
                device.PerformClick();
                TheProgram.Find<Button>(form, "SettingsButton").PerformClick();
                TabControl tabs = TheProgram.Find<TabControl>(form, "tabDeviceConfig");
                TextBox code = TheProgram.Find<TextBox>(form, "Code");
                // FR comes last, so the texts checked after the loop and the saved config are
                // French. Every switch must keep the system tab and the device type.
                foreach (string language in new[] { "SP", "DE", "CAT", "GB", "FR" })
                {
                    TheProgram.Find<RadioButton>(form, "radioBtn_" + language).Checked = true;
                    Assert.Equal("tabSystemConfig", tabs.SelectedTab.Name);
                    Assert.Equal(4, MainPanel.devType);
                    // The focus handlers are private and there is no real focus change, so they
                    // are called by reflection. Entering must clear the field in every language.
                    typeof(MainPanel).GetMethod("Code_Enter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { code, System.EventArgs.Empty });
                    Assert.Equal("", code.Text);
                    typeof(MainPanel).GetMethod("Code_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { code, System.EventArgs.Empty });
                }
                Assert.StartsWith("Serrure Mifare", device.Text);
                Assert.Equal("Réglages", TheProgram.Find<Button>(form, "SettingsButton").Text);
                Assert.Equal("Système", tabs.TabPages[0].Text);
                Assert.Equal("Lundi", TheProgram.Find<ComboBox>(form, "OpeningDay").Items[0]);
                // The first line of config.cfg keeps the choice, and French is saved as 2.
                Assert.Equal("LANG;2", File.ReadAllLines("config.cfg")[0]);
                form.Close();

                form = TheProgram.Start();
                // The next start must come up in French from the saved file.
                Assert.True(TheProgram.Find<RadioButton>(form, "radioBtn_FR").Checked);
                Assert.Equal("Configuration des serrures", form.Text);
                Assert.Equal("Recherche d'appareils...", TheProgram.Find<Label>(form, "scanningLabel").Text);
            }
            finally
            {
                line.Dispose();
                // Switching back to GB saves English again, so later tests that look for English
                // texts still find them.
                TheProgram.Find<RadioButton>(form, "radioBtn_GB").Checked = true;
                form.Close();
            }
        }

        [Fact]
        public void EveryLanguageHasATextForEveryKey()
        {
            string folder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "resources", "lang");
            // GB.txt is the reference. Every other file must list the same keys in the same order,
            // each with a non-empty text.
            string[] keys = File.ReadAllLines(Path.Combine(folder, "GB.txt")).Select(l => l.Split(';')[0]).ToArray();
            foreach (string language in new[] { "SP", "FR", "DE", "CAT" })
            {
                string[] lines = File.ReadAllLines(Path.Combine(folder, language + ".txt"));
                Assert.Equal(keys, lines.Select(l => l.Split(';')[0]));
                Assert.DoesNotContain(lines, l => l.Split(';')[1].Length == 0);
            }
        }
    }
}

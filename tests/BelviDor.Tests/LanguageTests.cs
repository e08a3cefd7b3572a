using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelviDor.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void AChosenLanguageRetextsTheWindowAndComesBackAtTheNextStart()
        {
            MainPanel form = TheProgram.Start();
            try
            {
                TheProgram.Find<Button>(form, "SettingsButton").PerformClick();
                TheProgram.Find<RadioButton>(form, "radioBtn_FR").Checked = true;
                Assert.Equal("Réglages", TheProgram.Find<Button>(form, "SettingsButton").Text);
                Assert.Equal("Système", TheProgram.Find<TabControl>(form, "tabDeviceConfig").TabPages[0].Text);
                Assert.Equal("Lundi", TheProgram.Find<ComboBox>(form, "OpeningDay").Items[0]);
                Assert.Equal("LANG;2", File.ReadAllLines("config.cfg")[0]);
                form.Close();

                form = TheProgram.Start();
                Assert.True(TheProgram.Find<RadioButton>(form, "radioBtn_FR").Checked);
                Assert.Equal("Configuration des serrures", form.Text);
                Assert.Equal("Recherche d'appareils...", TheProgram.Find<Label>(form, "scanningLabel").Text);
            }
            finally
            {
                TheProgram.Find<RadioButton>(form, "radioBtn_GB").Checked = true;
                form.Close();
            }
        }

        [Fact]
        public void EveryLanguageHasATextForEveryKey()
        {
            string folder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "resources", "lang");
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

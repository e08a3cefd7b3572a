using System.IO;
using System.Windows.Forms;
using Belvidor;
using Xunit;

namespace BelviDor.Tests
{
    public class SettingsTests
    {
        [Fact]
        public unsafe void ASettingReplacesItsOwnLineAndKeepsTheOthers()
        {
            // GetTempFileName creates the file empty, and WriteAllLines then replaces its
            // contents.
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "DEBUG;0", "BAT_CHECK;1", "OTHER;x" });
            UTILITIY utility;
            // The address of the uninitialised local is only passed along. Nothing in this test
            // reads the struct.
            Module1.SaveSetting(&utility, file, "BAT_CHECK", "0");
            Module1.SaveSetting(&utility, file, "USE_BARCODE_ONLY", "1");
            // The existing key is rewritten in place and keeps its position. A key that is not in
            // the file is appended after the last line.
            Assert.Equal(new[] { "DEBUG;0", "BAT_CHECK;0", "OTHER;x", "USE_BARCODE_ONLY;1" }, File.ReadAllLines(file));
            File.Delete(file);
            // The file was just deleted, so SaveSetting has to create it, holding only the one
            // setting.
            Module1.SaveSetting(&utility, file, "BAT_CHECK", "1");
            Assert.Equal(new[] { "BAT_CHECK;1" }, File.ReadAllLines(file));
            File.Delete(file);
        }

        [Fact]
        public void SettingsStartAtTheirDefaultsAndComeBackAfterARestart()
        {
            // Both config files are removed so that the start below sees no saved settings and
            // falls back to the defaults.
            File.Delete(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "settings.cfg"));
            File.Delete(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "printer.cfg"));
            MainPanel form = TheProgram.Start();
            try
            {
                Assert.True(TheProgram.Find<CheckBox>(form, "batCheckCB").Checked);
                Assert.True(TheProgram.Find<CheckBox>(form, "OnlyLoadBarcodeCheckBox").Checked);
                Assert.False(TheProgram.Find<CheckBox>(form, "specialCfgCBox").Checked);
                Assert.False(TheProgram.Find<CheckBox>(form, "enableLabelPrinterCheckBox").Checked);
                // A newly created settings file starts with DEBUG;0 as its first line.
                Assert.Equal("DEBUG;0", File.ReadAllLines("settings.cfg")[0]);

                TheProgram.Find<CheckBox>(form, "batCheckCB").Checked = false;
                TheProgram.Find<CheckBox>(form, "enableLabelPrinterCheckBox").Checked = true;
                // With the label printer enabled, the selector offers exactly one label file.
                Assert.Equal("Lock.lbl", Assert.Single(TheProgram.Find<ComboBox>(form, "labelSelector").Items));
                TheProgram.Find<Button>(form, "SettingsButton").PerformClick();
                TheProgram.Find<Button>(form, "SetDownPathButton").PerformClick();
                // The unchecked battery check has reached the file by the time these clicks are
                // done.
                Assert.Contains("BAT_CHECK;0", File.ReadAllLines("settings.cfg"));
                form.Close();

                // A second start in the same process has to pick up what the first one wrote.
                form = TheProgram.Start();
                Assert.False(TheProgram.Find<CheckBox>(form, "batCheckCB").Checked);
                Assert.True(TheProgram.Find<CheckBox>(form, "enableLabelPrinterCheckBox").Checked);
                Assert.EndsWith("Downloads", TheProgram.Find<Label>(form, "labelDownloadsPath").Text);
            }
            finally
            {
                form.Close();
                File.Delete("settings.cfg");
                File.Delete("printer.cfg");
            }
        }

        [Fact]
        public void AnInstallButtonRunsItsInstallerAndSaysSo()
        {
            MainPanel form = TheProgram.Start();
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                TheProgram.Find<Button>(form, "SettingsButton").PerformClick();
                TheProgram.Find<Button>(form, "btn_Install_FTDI").PerformClick();
                // Exactly one message box is expected, and it names the installer that ran.
                Assert.Equal("The installer has finished: FTDI_Setup", Assert.Single(boxes.Shown));
            }
            form.Close();
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceSim;
using Xunit;

namespace BelviDor.Tests
{
    /// <summary>
    /// Runs production tests end to end against simulated locks, with a settings.cfg and a
    /// downloads folder per test.
    /// </summary>
    public class ProductionTests
    {
        /// <summary>
        /// settings.cfg is written here before each Start. End removes it together with
        /// printer.cfg.
        /// </summary>
        static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The names of the step boxes, in the order Boxes prints them. "R------" means the first
        /// step failed and none after it ran.
        /// </summary>
        static readonly string[] Steps = { "Firm", "Open", "Configure", "SetClock", "Close", "Open2", "Check" };

        static T C<T>(Form form, string name) where T : Control
        {
            return TheProgram.Find<T>(form, name);
        }

        static void Click(Form form, string button)
        {
            C<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// A production file as the Mifare tab saves one (SaveConfigFile), with the firmware version given.
        /// </summary>
        static string MifareFile(string version)
        {
            return "[Cfg]\nID=7\nIDCustomer=0\nIDOF=4321\nLockNumber=42\nMngMode=1\nMstMode=2\nUsrMode=1\nType=MIFARE\nCH=3\nTagAccepted=0\n"
                + "Mode=1\nLockLed=1\nBuzLevel=2\n[Time]\nLock=12\nUnLock=6\nOutComm=9\nWaitTag=5\nLockAB=4\nInspect=3\nOffsUnlock=2\n"
                + "[Test]\nVersion=" + version + "\nIdentificador=77\n[Open]\nHour=8\nMinute=45\nTime=30\nDay=8\nMode=1\nType=0\nTimeH=2\n"
                + "[BBDD]\nIDOF=5555\n";
        }

        /// <summary>
        /// Starts the program with the settings given and a downloads folder of its own, and
        /// chooses the lock on port.
        /// </summary>
        static MainPanel Choose(string port, string downloads, params string[] settings)
        {
            // Lines are "KEY;value". Debug is off, the downloads folder is the test's own, and the
            // test's own lines follow.
            File.WriteAllLines(Path.Combine(Folder, "settings.cfg"), new[] { "DEBUG;0", "DOWNLOADS_PATH;" + downloads }.Concat(settings));
            MainPanel form = TheProgram.Start();
            TheProgram.Choose(form, port);
            return form;
        }

        static string Downloads()
        {
            // A fresh folder per test. End deletes it with everything inside.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "production-" + Guid.NewGuid())).FullName;
        }

        static void End(Form form, string downloads)
        {
            form.Close();
            File.Delete(Path.Combine(Folder, "settings.cfg"));
            File.Delete(Path.Combine(Folder, "printer.cfg"));
            Directory.Delete(downloads, true);
        }

        /// <summary>
        /// Scans a barcode into the next barcode window and presses Enter.
        /// </summary>
        static IDisposable Scan(string code)
        {
            // The click blocks while the barcode window runs modally. The scan comes from a Forms
            // timer, whose ticks run on the UI thread inside that window's message loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                ReadCodeBar bar = Application.OpenForms.OfType<ReadCodeBar>().FirstOrDefault();
                if (bar != null)
                {
                    // Stopped at the first window found, so one Scan enters one code.
                    timer.Stop();
                    TextBox entry = bar.Controls.OfType<TextBox>().Single();
                    entry.Text = code;
                    // Setting Text alone does not submit, so Enter is raised on the box.
                    TheProgram.Raise(entry, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                }
            };
            timer.Start();
            // Returned so the caller's using disposes the timer after the click.
            return timer;
        }

        static void LoadByBarcode(Form form, string code)
        {
            using (Scan(code))
                Click(form, "LoadProductionFileFromBarcode");
        }

        /// <summary>
        /// The steps' boxes: G green, R red, - not run.
        /// </summary>
        static string Boxes(Form form)
        {
            return string.Concat(Steps.Select(s => C<TextBox>(form, s).BackColor.Name).Select(c => c == "LimeGreen" ? "G" : c == "Red" ? "R" : "-"));
        }

        static string[] Labels()
        {
            // Printed labels land as PDF files in $HOME/PDF. A test counts them before and after
            // Start.
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
        }

        static string PdfText(string file)
        {
            // With "-", pdftotext writes to standard output. The output is read to the end before
            // WaitForExit, so a full pipe cannot stall the process.
            Process text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string output = text.StandardOutput.ReadToEnd();
            text.WaitForExit();
            return output;
        }

        [Fact]
        public void AMifareFileLoadedByDialogRunsGreenLeavesTheFileInTheLockAndPrintsTheLabel()
        {
            Device mifare = new Device("mifare");
            string downloads = Downloads();
            File.WriteAllText(Path.Combine(downloads, "OF4321.MCFG"), MifareFile("SIM mifare 1.0"));
            using (Line line = new Line("/dev/ttyUSB85"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(mifare);
                // Allows the dialog button. With barcodes only, LoadProductionFileButton is
                // refused.
                MainPanel form = Choose("ttyUSB85", downloads, "USE_BARCODE_ONLY;0");
                try
                {
                    C<CheckBox>(form, "enableLabelPrinterCheckBox").Checked = true;
                    C<ComboBox>(form, "labelSelector").SelectedItem = "Lock.lbl";
                    TabControl tabs = C<TabControl>(form, "tabDeviceConfig");
                    Click(form, "ProductionTestButton");
                    Assert.True(C<Panel>(form, "ProductionTestPanel").Visible);
                    Assert.Contains(tabs.TabPages.Cast<TabPage>(), p => p.Name == "tabProductionUids");
                    using (TheProgram.AcceptFileDialog(Path.Combine(downloads, "OF4321.MCFG")))
                        Click(form, "LoadProductionFileButton");
                    Assert.Equal("SIM mifare 1.0|77|OF4321.MCFG", C<TextBox>(form, "FirmwarePT").Text + "|" + C<TextBox>(form, "IdentifierPT").Text + "|" + C<TextBox>(form, "ExtraInfo").Text);
                    int printed = Labels().Length;
                    Click(form, "StartButton");
                    // A green run shows no message box.
                    Assert.Empty(boxes.Shown);
                    Assert.Equal("GGGGGGG", Boxes(form));

                    // The file's rules: [BBDD] names the OF, the tag type counts from 1, day 8 is every day (0).
                    byte[] config = mifare.Regions[0];
                    // Hour=8 and Minute=45 are stored at 817 and 816.
                    Assert.Equal("7 5555 42 9 1 0 45 8", string.Join(" ", config[0], BitConverter.ToInt32(config, 19), BitConverter.ToInt16(config, 23), config[9], config[29], config[819], config[816], config[817]));
                    Assert.True(mifare.DoorOpen);

                    // Printing happens after StartButton returns, so the new PDF is waited for.
                    Assert.True(TheProgram.Wait(() => Labels().Length > printed, 30));
                    string label = Labels().OrderBy(File.GetLastWriteTime).Last();
                    // The file may still be being written, so its text is polled rather than read
                    // once.
                    Assert.True(TheProgram.Wait(() => PdfText(label).Contains("ID=77\nFIRMWARE=SIM mifare 1.0"), 10));
                    File.Delete(label);

                    // A second press closes the panel and removes the UIDs tab.
                    Click(form, "ProductionTestButton");
                    Assert.False(C<Panel>(form, "ProductionTestPanel").Visible);
                    Assert.DoesNotContain(tabs.TabPages.Cast<TabPage>(), p => p.Name == "tabProductionUids");
                }
                finally
                {
                    End(form, downloads);
                }
            }
        }

        [Fact]
        public void ATronicFileLoadedByBarcodeGoesOverTheLocksSettingsAndTheKeypadLightsEachKeyPressed()
        {
            Device tronic = new Device("tronic");
            // The file has no field for this byte. It must still read 60 after the run.
            tronic.Regions[0][53] = 60;
            string downloads = Downloads();
            File.WriteAllText(Path.Combine(downloads, "T100.TCFG"), "[Cfg]\nID=12\nIDCustomer=4321\nMode=1\nBuzLevel=2\nLockLed=1\nMasterCode=456789\n"
                + "[Time]\nUnLock=7\nMaxOpening=200\n[Test]\nVersion=SIM tronic 1.0\nIdentificador=5\n[Open]\nDay=7\n");
            bool done = false;
            Thread keys = new Thread(() =>
            {
                // Presses keys 0 to 11 in turn every 50 ms until done, so each key gets lit during
                // the run.
                for (int key = 0; !done; key = (key + 1) % 12)
                {
                    tronic.Command("key " + key);
                    Thread.Sleep(50);
                }
            });
            using (Line line = new Line("/dev/ttyUSB86"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(tronic);
                MainPanel form = Choose("ttyUSB86", downloads);
                try
                {
                    Click(form, "ProductionTestButtonTronic");
                    Assert.True(C<Panel>(form, "tronicKeyPadPanel").Visible);
                    LoadByBarcode(form, "T100");
                    Assert.Equal("SIM tronic 1.0|5", C<TextBox>(form, "FirmwarePT").Text + "|" + C<TextBox>(form, "IdentifierPT").Text);
                    C<NumericUpDown>(form, "CiclesProductionTest").Value = 2;
                    keys.Start();
                    Click(form, "StartButton");
                    Assert.Empty(boxes.Shown);
                    Assert.Equal("GGGGGGG", Boxes(form));
                    Assert.All(Enumerable.Range(0, 12), key => Assert.Equal("LimeGreen", C<Button>(form, "butt" + key).BackColor.Name));
                    Assert.Equal("2 / 2", C<Label>(form, "ActualOperationCicle").Text);
                    Assert.Equal(3, BitConverter.ToInt32(tronic.Regions[2], 2));
                    byte[] config = tronic.Regions[0];
                    // Each file field lands at its own offset. For example, ID=12 goes to
                    // config[3], IDCustomer=4321 to the int at 44, and MaxOpening=200 to
                    // config[90]. config[53] keeps the lock's 60.
                    Assert.Equal("12 4321 1 7 200 7 60 5", string.Join(" ", config[3], BitConverter.ToInt32(config, 44), config[89], config[32], config[90], config[12], config[53], config[14]));
                    Assert.Equal(456789, BitConverter.ToInt32(tronic.Regions[3], 57));
                }
                finally
                {
                    // Stops the key thread before the form and files go away.
                    done = true;
                    End(form, downloads);
                }
            }
        }

        [Fact]
        public void AMissingFileIsReportedTheDialogIsRefusedWithBarcodesOnlyAndOtherFirmwareFailsTheFirstStep()
        {
            Device mifare = new Device("mifare");
            string downloads = Downloads();
            File.WriteAllText(Path.Combine(downloads, "OF9.MCFG"), MifareFile("SIM mifare 2.0"));
            using (Line line = new Line("/dev/ttyUSB87"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(mifare);
                MainPanel form = Choose("ttyUSB87", downloads);
                try
                {
                    // Refused before any production panel is open. The message is returned, not
                    // shown.
                    Assert.Equal("Open the production test of a lock first.", form.LoadProductionBarcode("OF9"));
                    Click(form, "ProductionTestButton");
                    Assert.False(C<Button>(form, "LoadProductionFileButton").Visible);
                    // The button is hidden. Calling its handler directly shows that the load is
                    // refused, not only hidden.
                    typeof(MainPanel).GetMethod("LoadProductionFileButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    // OF8 has no file, so Start then finds no production file loaded.
                    LoadByBarcode(form, "OF8");
                    Click(form, "StartButton");
                    // OF9 names firmware 2.0 while the lock runs 1.0. The first step fails, the
                    // rest never run, and nothing reaches the lock.
                    LoadByBarcode(form, "OF9");
                    Click(form, "StartButton");
                    // The messages can arrive after the clicks return, so the count is waited for.
                    Assert.True(TheProgram.Wait(() => boxes.Shown.Count == 4, 5));
                    Assert.Equal(new[] { "Production files are loaded by barcode only.", "No production file has this name:\n" + Path.Combine(downloads, "OF8.MCFG"),
                        "Load a production file first.", "The lock's firmware differs from the production file's (lock / file):\nSIM mifare 1.0 / SIM mifare 2.0" }, boxes.Shown);
                    Assert.Equal("R------", Boxes(form));
                    Assert.False(mifare.DoorOpen);
                    Assert.Equal(0, BitConverter.ToUInt16(mifare.Regions[6], 0));
                }
                finally
                {
                    End(form, downloads);
                }
            }
        }

        [Fact]
        public void TheVerificationReportFailsTheCheckWithErrorReportTextAndItsBatteryErrorOnlyWithTheBatteryCheck()
        {
            Device mifare = new Device("mifare");
            // Region 2 byte 32 is set so that the lock's report holds the VBAT error. The test
            // expects that error to count only once batCheckCB is checked.
            mifare.Regions[2][32] = 16;
            string downloads = Downloads();
            File.WriteAllText(Path.Combine(downloads, "OF1.MCFG"), MifareFile("SIM mifare 1.0"));
            using (Line line = new Line("/dev/ttyUSB88"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(mifare);
                // The battery check starts off, so the first run is all green.
                MainPanel form = Choose("ttyUSB88", downloads, "BAT_CHECK;0");
                try
                {
                    Click(form, "ProductionTestButton");
                    LoadByBarcode(form, "OF1");
                    Click(form, "StartButton");
                    Assert.Equal("GGGGGGG", Boxes(form));
                    C<CheckBox>(form, "batCheckCB").Checked = true;
                    Click(form, "StartButton");
                    Assert.Equal("GGGGGGR", Boxes(form));
                    Assert.True(TheProgram.Wait(() => boxes.Shown.Count == 1, 5));
                    Assert.Equal("Errores detectados en el test de verificacion:\n\r\n- VBAT error.", boxes.Shown[0]);
                }
                finally
                {
                    End(form, downloads);
                }
            }
        }

        [Fact]
        public unsafe void ErrorReportTextNamesEachErrorTheExtraValueAndTheCounts()
        {
            // Counts 0x32 gives the two counts in the text: 2 for N_ERRS and 3 from the verifier.
            ErrorReport_u report = new ErrorReport_u { Flags = 0xA9, Counts = 0x32 };
            Assert.Equal("Errores detectados en el test de verificacion:\n\r\n- EEPROM error.\r\n- RTC set error.\r\n- Error en campo EXTRA activo con valor: 5."
                + "\r\n- N_ERRS indica 2 errores.\r\n- Errores desde el verificador: 3.", Module1.ErrorReportText(&report));
        }

        [Fact]
        public void TheSpecialConfigurationShowsAndChangesTheLocksDeviceId()
        {
            Device mifare = new Device("mifare");
            // With byte 440 at 12 the tab shows Slim. Choosing Pro and sending writes 0 there.
            mifare.Regions[0][440] = 12;
            string downloads = Downloads();
            using (Line line = new Line("/dev/ttyUSB89"))
            {
                line.Start(mifare);
                MainPanel form = Choose("ttyUSB89", downloads, "SPECIAL_CFG_ST_TAB;1");
                try
                {
                    TabControl tabs = C<TabControl>(form, "tabDeviceConfig");
                    tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Name == "tabSpecialConfigST");
                    // Lets queued messages run after the tab change and before the radio buttons
                    // are checked.
                    Application.DoEvents();
                    Assert.True(C<RadioButton>(form, "idSlimRButton").Checked);
                    C<RadioButton>(form, "idProRButton").Focus();
                    C<RadioButton>(form, "idProRButton").Checked = true;
                    C<Button>(form, "sendSpecialCfgButton").Focus();
                    Click(form, "sendSpecialCfgButton");
                    Assert.Equal(0, mifare.Regions[0][440]);
                }
                finally
                {
                    End(form, downloads);
                }
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceSim;
using Xunit;
using static BelviDor.Tests.TheProgram;

namespace BelviDor.Tests
{
    /// <summary>
    /// Drives the Mifare tab against a simulated lock on a serial line. Each test uses its own
    /// port, so two tests never share a line.
    /// </summary>
    public class MifareTests
    {
        /// <summary>
        /// Sets the field order of Snapshot. The expected snapshot strings below follow this order,
        /// so adding or moving a name changes all of them.
        /// </summary>
        static readonly string[] Settings = { "IdConfiguration", "IDOF", "Number", "Mode", "ClosedLED", "AcousticSignal", "TagsMode",
            "ManagementTag", "MasterTag", "OpenTagType", "TimeZone", "SingleUserClose", "Inspection", "TagWait", "MaxCommunications",
            "MaxClosing", "MaxOpening", "OffsetMaxOpening", "AutoOpening", "OpeningType", "OpeningDay", "OpeningTimeH", "OpeningTimeM",
            "DuringHour", "DuringMinute" };

        static T C<T>(Form form, string name) where T : Control
        {
            return TheProgram.Find<T>(form, name);
        }

        /// <summary>
        /// Starts the program and chooses the lock on port (level 2 stands for a user licence).
        /// </summary>
        static unsafe MainPanel Choose(string port, int level = 0)
        {
            // Security is a pointer, so this method is unsafe. The level is set before the lock on
            // port is chosen.
            MainPanel form = TheProgram.Start();
            form.Security->Level = level;
            TheProgram.Choose(form, port);
            return form;
        }

        static string Snapshot(Form form)
        {
            // One value per setting, joined by ";". Combo boxes give their SelectedIndex, numeric
            // boxes their Value and other controls their Text.
            return string.Join(";", Settings.Select(name =>
            {
                Control c = C<Control>(form, name);
                // The index is used rather than the item text, so the snapshot does not depend on
                // the wording of the items.
                return c is ComboBox ? ((ComboBox)c).SelectedIndex.ToString() : c is NumericUpDown ? ((NumericUpDown)c).Value.ToString() : c.Text;
            }));
        }

        /// <summary>
        /// Writes known values at fixed offsets of region 0 (configuration) and region 2 (state).
        /// For example, config[0] = 7, the int 123456 at offset 19 and the short 42 at offset 23
        /// come back as the first three snapshot fields "7;123456;42".
        /// </summary>
        static Device LockWithSettings(string family)
        {
            Device device = new Device(family);
            byte[] config = device.Regions[0];
            config[0] = 7;
            BitConverter.GetBytes(123456).CopyTo(config, 19);
            BitConverter.GetBytes((short)42).CopyTo(config, 23);
            config[5] = config[6] = config[10] = config[3] = 1;
            config[9] = config[25] = 12;
            config[26] = 6;
            config[816] = 45;
            config[817] = 8;
            config[819] = 3;
            byte[] state = device.Regions[2];
            state[1] = 55;
            state[2] = 9;
            state[6] = 2;
            state[7] = 0x04;
            // state[7] and state[8] show up as the first bytes of UIDLastOperation,
            // "04A1000000000000".
            state[8] = 0xA1;
            return device;
        }

        [Fact]
        public void ReadFillsTheTabWithTheLocksSettingsStateAndClock()
        {
            Device device = LockWithSettings("mifare");
            using (Line line = new Line("/dev/ttyUSB60"))
            using (new TheProgram.MessageBoxes())
            {
                line.Start(device);
                MainPanel form = Choose("ttyUSB60");
                try
                {
                    C<Button>(form, "ReadButton").PerformClick();
                    // Follows the order of Settings. The zeros are fields that LockWithSettings
                    // leaves at 0 in the lock.
                    Assert.Equal("7;123456;42;1;1;1;0;1;0;0;1;0;0;6;12;0;0;0;0;0;2;8;45;0;0", Snapshot(form));
                    Assert.Equal("SIM mifare 1.0", C<TextBox>(form, "Firmware").Text);
                    Assert.Equal("9", C<TextBox>(form, "Operations").Text);
                    Assert.Equal("Close", C<TextBox>(form, "LastOperation").Text);
                    Assert.Equal("04A1000000000000", C<TextBox>(form, "UIDLastOperation").Text);
                    Assert.Equal("55%", C<Label>(form, "BatteryPercentValue").Text);
                    // The tab shows the lock's clock with the day first.
                    Assert.Equal(device.Now.ToString("dd/MM/yyyy"), C<TextBox>(form, "Date").Text);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Changes settings of every kind, including text boxes, combo boxes and numeric boxes. A
        /// Program and Read round trip therefore covers each kind.
        /// </summary>
        static void Edit(Form form)
        {
            C<TextBox>(form, "IDOF").Text = "654321";
            C<TextBox>(form, "Number").Text = "17";
            foreach (string combo in new[] { "Mode", "ClosedLED", "AcousticSignal", "TagsMode", "ManagementTag", "MasterTag", "AutoOpening", "OpeningType" })
            {
                C<ComboBox>(form, combo).SelectedIndex = 1;
            }
            // Overrides the 1 that the loop just gave ClosedLED.
            C<ComboBox>(form, "ClosedLED").SelectedIndex = 0;
            C<ComboBox>(form, "TimeZone").SelectedIndex = 3;
            C<ComboBox>(form, "OpeningDay").SelectedIndex = 7;
            C<TextBox>(form, "SingleUserClose").Text = "9";
            C<TextBox>(form, "Inspection").Text = "4";
            C<TextBox>(form, "TagWait").Text = "6";
            C<TextBox>(form, "MaxClosing").Text = "30";
            C<TextBox>(form, "MaxOpening").Text = "20";
            C<NumericUpDown>(form, "MaxCommunications").Value = 12;
            C<NumericUpDown>(form, "OffsetMaxOpening").Value = 3;
            C<NumericUpDown>(form, "OpeningTimeH").Value = 23;
        }

        /// <summary>
        /// Programs edited settings, refusing a bad field first, then checks them on a Read after a
        /// restart. The DESFire lock works behind the licence and reports no state or clock.
        /// </summary>
        [Theory]
        [InlineData("mifare", 0)]
        [InlineData("desfire", 2)]
        public void ProgrammedSettingsComeBackOnReadAfterARestart(string family, int level)
        {
            Device device = new Device(family);
            using (Line line = new Line("/dev/ttyUSB61"))
            using (new TheProgram.MessageBoxes())
            {
                line.Start(device);
                MainPanel form = Choose("ttyUSB61", level);
                string programmed;
                try
                {
                    C<Button>(form, "ReadButton").PerformClick();
                    Edit(form);
                    // An empty Number must be refused. Its box turns ErrorBackColor, and region 6
                    // stays at 0 because nothing was written.
                    C<TextBox>(form, "Number").Text = "";
                    C<Button>(form, "ProgramButton").PerformClick();
                    Assert.Equal(form.ErrorBackColor, C<TextBox>(form, "Number").BackColor);
                    Assert.Equal(0, device.Regions[6][0]);
                    C<TextBox>(form, "Number").Text = "17";
                    // Taken after Number is restored and before Program. The Read after the
                    // restart must give back exactly this.
                    programmed = Snapshot(form);
                    C<Button>(form, "ProgramButton").PerformClick();
                    Assert.Equal("Done", C<Label>(form, "StatusComm").Text);
                    Assert.Equal(654321, BitConverter.ToInt32(device.Regions[0], 19));
                    // The expected count differs by family: 4 for Mifare, 3 for DESFire.
                    Assert.Equal(family == "mifare" ? 4 : 3, device.Regions[6][0]);
                    // The DESFire lock reports no state, so the battery label stays empty.
                    Assert.Equal(family == "mifare" ? "80%" : "", C<Label>(form, "BatteryPercentValue").Text);
                }
                finally
                {
                    form.Close();
                }
                // A new form on the same device and line. The settings it reads can only come from
                // the lock.
                form = Choose("ttyUSB61", level);
                try
                {
                    C<Button>(form, "ReadButton").PerformClick();
                    Assert.Equal(programmed, Snapshot(form));
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void SetClockSetsTheLockClockToThisComputers()
        {
            Device device = new Device("mifare");
            device.Answer(0x03, new byte[] { 1, 0, 0, 0, 0, 12, 1, 1, 1, 0xD1, 0x07 });
            using (Line line = new Line("/dev/ttyUSB62"))
            using (new TheProgram.MessageBoxes())
            {
                line.Start(device);
                MainPanel form = Choose("ttyUSB62");
                try
                {
                    C<Button>(form, "SetClockButton").PerformClick();
                    // Two seconds leaves room for the time between the click and this check.
                    Assert.True(Math.Abs((device.Now - DateTime.Now).TotalSeconds) < 2);
                    Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), C<TextBox>(form, "Date").Text);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Save writes the basic settings (SaveBasicConfigFile), or with the advanced ones shown
        /// every setting (SaveConfigFile); Load fills the tab back from the file.
        /// </summary>
        [Fact]
        public void ASavedFileLoadsBackIntoTheTabWithTheAdvancedSettings()
        {
            string basic = Path.Combine(Path.GetTempPath(), "mifare-basic.MCFG");
            string full = Path.Combine(Path.GetTempPath(), "mifare-full.MCFG");
            // Files from an earlier run are removed, so a stale file cannot satisfy the asserts.
            File.Delete(basic);
            File.Delete(full);
            // AdvancedConfigOn is static. It is reset so the tab starts with the advanced settings
            // hidden whatever ran before.
            MainPanel.AdvancedConfigOn = 0;
            using (Line line = new Line("/dev/ttyUSB63"))
            using (new TheProgram.MessageBoxes())
            {
                line.Start(LockWithSettings("mifare"));
                MainPanel form = Choose("ttyUSB63");
                try
                {
                    C<Button>(form, "ReadButton").PerformClick();
                    string read = Snapshot(form);
                    Assert.False(C<ComboBox>(form, "OpenTagType").Visible);
                    using (TheProgram.AcceptFileDialog(basic))
                    {
                        C<Button>(form, "SaveConfigButton_MIF").PerformClick();
                    }
                    // With the advanced settings hidden, Save writes only the basic settings, and
                    // TagAccepted is not among them.
                    Assert.DoesNotContain("TagAccepted=", File.ReadAllText(basic));
                    C<Button>(form, "AdvancedButton").PerformClick();
                    Assert.True(C<ComboBox>(form, "OpenTagType").Visible);
                    using (TheProgram.AcceptFileDialog(full))
                    {
                        C<Button>(form, "SaveConfigButton_MIF").PerformClick();
                    }
                    // Lines end in "\n", and TagAccepted is followed directly by Mode and LockLed.
                    Assert.Contains("TagAccepted=0\nMode=1\nLockLed=1", File.ReadAllText(full));
                    Edit(form);
                    // OpenTagType is advanced, so it is changed too. Load then has to restore
                    // every field, not only the basic ones.
                    C<ComboBox>(form, "OpenTagType").SelectedIndex = 1;
                    using (TheProgram.AcceptFileDialog(full))
                    {
                        C<Button>(form, "LoadConfigButton_MIF").PerformClick();
                    }
                    Assert.Equal(read, Snapshot(form));
                    // AdvancedButton toggles, so a second press hides the advanced settings again.
                    C<Button>(form, "AdvancedButton").PerformClick();
                    Assert.False(C<ComboBox>(form, "OpenTagType").Visible);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void ASectorsNewKeysAreWrittenAndReadBack()
        {
            Device device = new Device("mifare");
            using (Line line = new Line("/dev/ttyUSB64"))
            using (new TheProgram.MessageBoxes())
            {
                line.Start(device);
                MainPanel form = Choose("ttyUSB64");
                try
                {
                    C<TabControl>(form, "tabDeviceConfig").SelectedTab = C<TabPage>(form, "tabMifareSectorCfg");
                    // Each sector takes 12 bytes in region 3: six of key 1, then six of key 2.
                    // Sector 5 therefore starts at 5 * 12 = 60.
                    C<NumericUpDown>(form, "firmMifSectorSelector").Value = 5;
                    C<ComboBox>(form, "Key1DropDown").SelectedIndex = 1;
                    C<ComboBox>(form, "Key2DropDown").SelectedIndex = 2;
                    Assert.Equal("A5", C<TextBox>(form, "defKey1Text6").Text);
                    // "G0" is not hex. The whole update must be refused, leaving region 3 all
                    // zero.
                    C<TextBox>(form, "defKey2Text1").Text = "G0";
                    C<Button>(form, "updateMifSectorBtn").PerformClick();
                    Assert.Equal(form.ErrorBackColor, C<TextBox>(form, "defKey2Text1").BackColor);
                    Assert.All(device.Regions[3], b => Assert.Equal(0, b));

                    C<TextBox>(form, "defKey2Text1").Text = "B0";
                    C<Button>(form, "updateMifSectorBtn").PerformClick();
                    byte[] keys = { 0xA0, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xB0, 0xB1, 0xB2, 0xB3, 0xB4, 0xB5 };
                    Assert.Equal(keys, device.Regions[3].Skip(60).Take(12));
                    // Offset 48 starts sector 4. Only the chosen sector is written.
                    Assert.Equal(0, device.Regions[3][48]);
                    Assert.Equal("B5", C<TextBox>(form, "key2InUseText6").Text);

                    C<Button>(form, "updateAllCfgMifareSectorCfg").PerformClick();
                    // Update-all writes the same 12 bytes to the 38 sectors from offset 12, that
                    // is sectors 1 to 38. Sector 0's bytes are not compared.
                    Assert.Equal(Enumerable.Repeat(keys, 38).SelectMany(k => k), device.Regions[3].Skip(12).Take(38 * 12));
                    // Changes sector 5's first key byte in the lock only. Reading all must show it
                    // in the in-use boxes of the selected sector.
                    device.Regions[3][60] = 0x11;
                    C<Button>(form, "readAllCfgMifareSectorCfg").PerformClick();
                    Assert.Equal("11", C<TextBox>(form, "key1InUseText1").Text);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// LoadConfigFile reads each section into its fields; [BBDD]'s IDOF comes last and wins.
        /// </summary>
        [Fact]
        public unsafe void LoadConfigFileReadsEverySectionOfAConfigurationFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "mifare-sections.MCFG");
            File.WriteAllText(path, "[Cfg]\nID=3\nIDOF=111\nLockNumber=9\nTagAccepted=1\nMode=1\n[Time]\nLock=25\nOffsUnlock=2\n"
                + "[Test]\nVersion=V2.1\nIdentificador=77\n[Open]\nHour=6\nDay=8\nMode=1\nTimeH=3\n[BBDD]\nIDOF=222\n");
            Mifare1 cfg = new Mifare1();
            // Set beforehand, so the expected 0 shows that LoadConfigFile clears it.
            cfg.EVENT_FLASH = 1;
            int id, firmware;
            // The version comes back as a null-terminated string in this 16-byte buffer.
            sbyte* version = stackalloc sbyte[16];
            Assert.Equal(9, Module1.LoadConfigFile(null, path, &cfg, &id, &firmware, version));
            // The file's rules: TagAccepted=1 is stored as 2, and [Open] Day=8 as 0. The casts
            // make each boxed value an int like the expected ones, since boxed values of different
            // types never compare equal.
            Assert.Equal(new object[] { 3, 222, 2, 1, 25, 2, 6, 0, 1, 3, 0 },
                new object[] { (int)cfg.KEY_A, cfg.IDOF, (int)cfg.TAG_ACCEPTED, (int)cfg.KEY_AB, (int)cfg.LOCK_TIME, (int)cfg.OFFS_UNLOCK,
                    (int)cfg.hour, (int)cfg.day, (int)cfg.mode, (int)cfg.timeH, cfg.EVENT_FLASH });
            Assert.Equal("V2.1", new string(version));
            Assert.Equal(77, id);
            File.Delete(path);
        }

        /// <summary>
        /// MifareCompareConfig finds a difference in every setting that Program writes, and only there.
        /// </summary>
        [Fact]
        public unsafe void MifareCompareConfigComparesTheProgrammedSettingsOnly()
        {
            Mifare1 written = new Mifare1();
            Mifare1 read = new Mifare1();
            // read is a local struct, so its address needs no fixing. The offsets below index its
            // raw layout.
            byte* bytes = (byte*)&read;
            Assert.Equal(1, Module1.MifareCompareConfig(null, &written, &read));
            // Each offset is changed alone and put back, so every failed compare is due to that
            // byte only.
            foreach (int offset in new[] { 3, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 19, 22, 23, 24, 25, 26, 27, 28, 29, 816, 817, 818, 819, 820, 821, 822 })
            {
                bytes[offset] = 1;
                Assert.Equal(0, Module1.MifareCompareConfig(null, &written, &read));
                bytes[offset] = 0;
            }
            // All changed together, these bytes still compare equal. They lie outside the settings
            // that Program writes.
            foreach (int offset in new[] { 0, 1, 4, 15, 30, 434, 449 })
            {
                bytes[offset] = 1;
            }
            Assert.Equal(1, Module1.MifareCompareConfig(null, &written, &read));
        }
    }
}

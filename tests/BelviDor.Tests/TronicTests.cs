using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceSim;
using Xunit;

namespace BelviDor.Tests
{
    public class TronicTests
    {
        /// <summary>
        /// Each entry is a control name and a value. For combo boxes the value is the selected
        /// index, and for up-down controls it is an integer. The values must not contain '=', since
        /// they are split on it.
        /// </summary>
        static readonly string[] Settings =
        {
            "IdConfigurationTronic=12", "IdCustomer=4321", "ModeTronic=1", "Entrance=1", "AcousticSignalTronic=2", "ClosedLEDTronic=1",
            "KeyType=3", "AttempErrors=3", "Blocking=60", "KeyPadRefresh=9", "MasterDefCoce=111111", "InspectionDefCode=222222",
            "FactoryKey=ABCD1234", "OpeningTime=7", "InspectionTime=30", "SingleUserCloseTronic=15", "MaxOpeningTronic=200",
            "MaxClosingTronic=120", "MaxCommunicationsTronic=9", "OffsetMaxOpeningTronic=4", "ControlLength=6", "UserLength=5",
            "UserLogin=12345", "ChangeMode=234567", "SuperMaster=345678", "UserCode=54321", "MasterCode=456789",
            "InspectionCode=567890", "Code1=A1", "Code2=B2", "Code3=C3", "Code4=D4", "Code5=E5F6", "TimeZoneTronic=2",
            "AutoOpeningTronic=1", "OpeningTypeTronic=0", "OpeningDayTronic=7", "OpeningTimeClockHour=6",
            "OpeningTimeClockMinute=45", "DuringHourTronic=1", "DuringMinuteTronic=30",
        };

        static void Fill(Form form)
        {
            // Controls are found by the name before '=', so renaming a form control breaks these
            // lists.
            foreach (string[] setting in Settings.Select(s => s.Split('=')))
            {
                Control control = TheProgram.Find<Control>(form, setting[0]);
                if (control is ComboBox)
                {
                    ((ComboBox)control).SelectedIndex = int.Parse(setting[1]);
                }
                else if (control is NumericUpDown)
                {
                    ((NumericUpDown)control).Value = int.Parse(setting[1]);
                }
                else
                {
                    control.Text = setting[1];
                }
            }
        }

        static void Check(Form form)
        {
            foreach (string[] setting in Settings.Select(s => s.Split('=')))
            {
                Control control = TheProgram.Find<Control>(form, setting[0]);
                // The name is kept in both strings, so a failed assertion shows which field
                // differs.
                Assert.Equal(setting[0] + "=" + setting[1], setting[0] + "=" + (control is ComboBox ? ((ComboBox)control).SelectedIndex.ToString() : control.Text));
            }
        }

        static unsafe MainPanel StartWith(string port, int level = 0)
        {
            MainPanel form = TheProgram.Start();
            // Level 0 leaves whatever level the program starts with.
            if (level != 0)
            {
                // Security is a pointer into unmanaged memory, so the level is written straight
                // into it.
                form.Security->Level = level;
            }
            TheProgram.Choose(form, port);
            return form;
        }

        static void Click(Form form, string button)
        {
            TheProgram.Find<Button>(form, button).PerformClick();
        }

        static string Status(Form form)
        {
            return TheProgram.Find<Label>(form, "StatusCommTronic").Text;
        }

        static int Logged(Device device, int kind)
        {
            // Region 6 begins with a 16-bit entry count, followed by 8-byte entries whose first
            // byte is the kind. With a count of 3, the kinds are read at bytes 2, 10 and 18.
            return Enumerable.Range(0, BitConverter.ToUInt16(device.Regions[6], 0)).Count(i => device.Regions[6][2 + i * 8] == kind);
        }

        [Fact]
        public void ProgrammedSettingsComeBackOnReadAlsoAfterARestart()
        {
            Device tronic = new Device("tronic");
            using (Line line = new Line("/dev/ttyUSB50"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(tronic);
                MainPanel form = StartWith("ttyUSB50");
                Click(form, "ReadButtonTronic");
                Assert.Equal("5", TheProgram.Find<TextBox>(form, "FirmwareTronic").Text);
                Assert.Equal("80%", TheProgram.Find<Label>(form, "BatteryPercentValueTronic").Text);
                Fill(form);
                Click(form, "ProgramButtonTronic");
                Assert.Equal("Done", Status(form));
                // Programming a Pro adds two kind-4 entries.
                Assert.Equal(2, Logged(tronic, 4));
                Assert.Equal(200, tronic.Regions[0][90]);
                form.Close();

                form = StartWith("ttyUSB50");
                Click(form, "ReadButtonTronic");
                Check(form);
                form.Close();
                Assert.Empty(boxes.Shown);
            }
        }

        class ForgetfulTronic : Device
        {
            public bool Forget;

            public ForgetfulTronic() : base("tronic")
            {
            }

            public override System.Collections.Generic.List<byte[]> Receive(System.Collections.Generic.List<byte> input)
            {
                var answers = base.Receive(input);
                // While Forget is set, byte 52 of region 0 reads as zero after every request. This
                // makes the read-back after a write differ from what was written.
                Regions[0][52] = Forget ? (byte)0 : Regions[0][52];
                return answers;
            }
        }

        [Fact]
        public void ABadFieldAnOldFirmwareOrAFieldReadBackDifferentAreReported()
        {
            ForgetfulTronic tronic = new ForgetfulTronic();
            using (Line line = new Line("/dev/ttyUSB51"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(tronic);
                MainPanel form = StartWith("ttyUSB51");
                Click(form, "ReadButtonTronic");
                Fill(form);
                TheProgram.Find<TextBox>(form, "Blocking").Text = "";
                TheProgram.Find<ComboBox>(form, "ModeTronic").SelectedIndex = -1;
                Click(form, "ProgramButtonTronic");
                // An empty text box and a combo box with no selection are marked with the error
                // colour, while a valid field keeps the OK colour. Nothing reaches the device in
                // that case.
                Assert.Equal(form.ErrorBackColor, TheProgram.Find<TextBox>(form, "Blocking").BackColor);
                Assert.Equal(form.ErrorBackColor, TheProgram.Find<ComboBox>(form, "ModeTronic").BackColor);
                Assert.Equal(form.OkBackColor, TheProgram.Find<TextBox>(form, "KeyPadRefresh").BackColor);
                Assert.Equal(0, Logged(tronic, 4));

                Fill(form);
                tronic.Forget = true;
                Click(form, "ProgramButtonTronic");
                // The status names 5 as the number of the field that read back differently.
                Assert.Equal("Write failed (5)", Status(form));
                Assert.Equal(LanguageManager.GetText("mess_CompareFailure_Params"), boxes.Shown.Last());

                // A different value here makes the next Program refused with the write-failure
                // message. The count of programmed entries stays unchanged.
                tronic.Regions[0][14] = 4;
                Click(form, "ReadButtonTronic");
                Fill(form);
                int programmed = Logged(tronic, 4);
                Click(form, "ProgramButtonTronic");
                Assert.Equal(LanguageManager.GetText("mess_WriteFailure"), boxes.Shown.Last());
                Assert.Equal(programmed, Logged(tronic, 4));
                form.Close();
            }
        }

        [Fact]
        public void ASlimIsProgrammedWithoutTheOpeningBlockBehindTheLicence()
        {
            Device slim = new Device("tronic-slim");
            using (Line line = new Line("/dev/ttyUSB52"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(slim);
                // Level 2 is set before the device is chosen. The slim then logs a single write
                // and leaves byte 90 of region 0 at zero.
                MainPanel form = StartWith("ttyUSB52", 2);
                Click(form, "ReadButtonTronic");
                Fill(form);
                Click(form, "ProgramButtonTronic");
                Assert.Equal("Done", Status(form));
                Assert.Equal(1, Logged(slim, 4));
                Assert.Equal(0, slim.Regions[0][90]);
                Assert.Equal(12, slim.Regions[0][3]);
                form.Close();
            }
        }

        [Fact]
        public void SetClockSetsThePcTimeAlsoWhenProgramming()
        {
            Device tronic = new Device("tronic");
            using (Line line = new Line("/dev/ttyUSB53"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(tronic);
                // This sets the simulated clock to 2001. SetClock has to change it for the next
                // check to pass.
                tronic.Answer(0x03, new byte[] { 1, 0, 0, 0, 0, 12, 1, 1, 1, 0xD1, 0x07 });
                Assert.Equal(2001, tronic.Now.Year);
                MainPanel form = StartWith("ttyUSB53");
                Click(form, "SetClockButtonTronic");
                Assert.Equal("Done", Status(form));
                Assert.True(Math.Abs((tronic.Now - DateTime.Now).TotalSeconds) < 3);
                // The date box shows the day as dd/MM/yyyy. The slashes are quoted so that no
                // culture separator replaces them.
                Assert.Equal(DateTime.Now.ToString("dd'/'MM'/'yyyy"), TheProgram.Find<TextBox>(form, "DateTronic").Text);

                Click(form, "ReadButtonTronic");
                Fill(form);
                TheProgram.Find<CheckBox>(form, "SetClockCB").Checked = true;
                Click(form, "ProgramButtonTronic");
                Assert.Equal("Done", Status(form));
                // By now there are three kind-3 entries, counting the earlier SetClock.
                Assert.Equal(3, Logged(tronic, 3));
                Assert.Empty(boxes.Shown);
                form.Close();
            }
        }

        [Fact]
        public void ASavedFileLoadsBackIntoTheTabAndTheOpeningTypeGatesTheOpeningTime()
        {
            string file = Path.GetTempFileName();
            MainPanel form = TheProgram.Start();
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                Fill(form);
                // These methods are private and reached by reflection. A rename fails only at run
                // time.
                typeof(MainPanel).GetMethod("SaveTronicConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file });
                // The saved file separates lines with bare \n.
                Assert.Contains("[Time]\nUnLock=7\n", File.ReadAllText(file));
                typeof(MainPanel).GetMethod("ResetTronicConfigControls", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                typeof(MainPanel).GetMethod("LoadTronicConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file });
                Check(form);
                // Saving shows exactly one message, and resetting and loading show none.
                Assert.Equal(new[] { LanguageManager.GetText("mess_CreatedConfigurationFile") }, boxes.Shown);
            }
            TheProgram.Find<ComboBox>(form, "OpeningTypeTronic").SelectedIndex = 1;
            // Opening type 1 disables the clock time and enables the duration fields. The
            // non-Tronic tab's OpeningType gates OpeningDay the same way.
            Assert.False(TheProgram.Find<NumericUpDown>(form, "OpeningTimeClockHour").Enabled);
            Assert.True(TheProgram.Find<NumericUpDown>(form, "OpeningTimeH").Enabled);
            TheProgram.Find<ComboBox>(form, "OpeningType").SelectedIndex = 1;
            Assert.False(TheProgram.Find<ComboBox>(form, "OpeningDay").Enabled);
            TheProgram.Find<ComboBox>(form, "OpeningTypeTronic").SelectedIndex = 0;
            Assert.True(TheProgram.Find<ComboBox>(form, "OpeningDayTronic").Enabled);
            form.Close();
            File.Delete(file);
        }

        [Fact]
        public void TheRotatingCodesAreListedWithTheCurrentCodes()
        {
            Device tronic = new Device("tronic");
            using (Line line = new Line("/dev/ttyUSB54"))
            {
                line.Start(tronic);
                // The device's rotating codes are listed in the grid numbered from 1, in the order
                // given.
                tronic.Command("codes 1234 5678 90123");
                // BitConverter writes the integer little-endian on the usual platforms. Offset 57
                // shows up as the master code and offset 65 as the user code, while the untouched
                // inspection code reads 0.
                BitConverter.GetBytes(777777).CopyTo(tronic.Regions[3], 57);
                BitConverter.GetBytes(4444).CopyTo(tronic.Regions[3], 65);
                MainPanel form = StartWith("ttyUSB54");
                TheProgram.Find<TabControl>(form, "tabDeviceConfig").SelectedTab = TheProgram.Find<TabPage>(form, "tabRotativeCodes");
                Click(form, "btnReadRotativeCodes");
                DataGridView grid = TheProgram.Find<DataGridView>(form, "dataGridRotativeCodes");
                Assert.Equal(new[] { "1 1234", "2 5678", "3 90123" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value));
                Assert.Equal("4444", TheProgram.Find<TextBox>(form, "curUsrCode").Text);
                Assert.Equal("777777", TheProgram.Find<TextBox>(form, "mstCode").Text);
                Assert.Equal("0", TheProgram.Find<TextBox>(form, "inspCode").Text);
                form.Close();
            }
        }

        [Fact]
        public unsafe void TheComparesReturnTheFirstFieldThatDiffers()
        {
            Valtabex1 written = new Valtabex1();
            Valtabex1 read = new Valtabex1();
            // Equal structs give 0. Otherwise the number of the first differing field is returned,
            // and the same field has a different number in the Pro and Slim compares.
            Assert.Equal(0, Module1.TronicComparePro(null, &written, &read));
            read.UserCode = 1;
            Assert.Equal(17, Module1.TronicComparePro(null, &written, &read));
            Assert.Equal(16, Module1.TronicCompareSlim(null, &written, &read));
            // When Mode is 1 on both sides, the Pro compare no longer reports UserCode. The Slim
            // compare still does.
            read.Mode = written.Mode = 1;
            Assert.Equal(0, Module1.TronicComparePro(null, &written, &read));
            read.MaxOpening = 3;
            // The Slim compare ignores MaxOpening, but it does check During.
            Assert.Equal(31, Module1.TronicComparePro(null, &written, &read));
            Assert.Equal(16, Module1.TronicCompareSlim(null, &written, &read));
            read.UserCode = 0;
            Assert.Equal(0, Module1.TronicCompareSlim(null, &written, &read));
            read.During = 5;
            Assert.Equal(25, Module1.TronicCompareSlim(null, &written, &read));

            RTC1 set = new RTC1 { Second = 10, Minute = 5, Hour = 8, Day = 3, Month = 4, Year = 2026 };
            RTC1 back = set;
            back.Second = 20;
            // Here 1 means the clocks match. Seconds are not compared, while year and minute are.
            Assert.Equal(1, Module1.TronicCompareClock(null, &set, &back));
            back.Year = 2025;
            Assert.Equal(0, Module1.TronicCompareClock(null, &set, &back));
            back = set;
            back.Minute = 6;
            Assert.Equal(0, Module1.TronicCompareClock(null, &set, &back));
        }
    }
}

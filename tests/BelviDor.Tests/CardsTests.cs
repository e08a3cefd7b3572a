using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceSim;
using Xunit;
using static BelviDor.Tests.TheProgram;

namespace BelviDor.Tests
{
    /// <summary>
    /// Drives the main form against a simulated reader on a pseudo serial line and checks what
    /// lands on the simulated card's blocks.
    /// </summary>
    public class CardsTests
    {
        static T C<T>(Form form, string name) where T : Control
        {
            return TheProgram.Find<T>(form, name);
        }

        static void Press(Form form, string button)
        {
            C<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Maps a byte offset in the parameter area to its block. Blocks hold 16 bytes and each
        /// sector from 32 on contributes 15 of them, so its last block is skipped. For example,
        /// offset 923 is area block 57, which is sector 32 + 57 / 15 = 35, block 57 % 15 = 12, byte
        /// 923 % 16 = 11.
        /// </summary>
        static byte[] ParamBlock(Device reader, int offset)
        {
            return reader.Card.Blocks[Card.Block(32 + offset / 16 / 15, offset / 16 % 15)];
        }

        /// <summary>
        /// Every value is non-zero so that zeroing the controls before a read proves the read
        /// restored them. The first 15 entries, in this order, are the ones the configuration file
        /// carries.
        /// </summary>
        static readonly Dictionary<string, int> Params = new Dictionary<string, int>
        {
            { "NumberUser", 7 }, { "TagWaitUser", 5 }, { "InspectionTimeUser", 9 }, { "SingleUserCloseUser", 4 },
            { "ModeUser", 1 }, { "ClosedLedUser", 1 }, { "AcousticSignalUser", 2 }, { "TimeZoneUser", 3 },
            { "AutoOpeningUser", 1 }, { "OpeningTypeUser", 1 }, { "OpeningDayUser", 7 }, { "OpeningTimeClockHourUser", 6 },
            { "OpeningTimeClockMinuteUser", 30 }, { "DuringHourUser", 2 }, { "DuringMinuteUser", 15 },
            { "BlockingUser", 3 }, { "AttemptErrorsUser", 2 }, { "UserCodeUser", 1234 }, { "MasterCodeUser", 4321 },
        };

        /// <summary>
        /// Reads a combo box by index, a numeric box by value and anything else by parsing its
        /// text, so a text control holding a non-integer throws.
        /// </summary>
        static int[] Get(Form form, IEnumerable<string> names)
        {
            return names.Select(name => C<Control>(form, name)).Select(c => c is ComboBox ? ((ComboBox)c).SelectedIndex : c is NumericUpDown ? (int)((NumericUpDown)c).Value : int.Parse(c.Text)).ToArray();
        }

        /// <summary>
        /// Reads first so the form takes in the card on the reader, then sets the type, because a
        /// read would overwrite it.
        /// </summary>
        static void FillCard(Form form, int type)
        {
            Press(form, "ReadButtonUser");
            C<ComboBox>(form, "Type").SelectedIndex = type;
            C<TextBox>(form, "IDOFCard").Text = "123456";
            C<TextBox>(form, "NumberCard").Text = "42";
        }

        [Fact]
        public void ATimedCardProgrammedFromTheTabsReadsBackIdentical()
        {
            Device reader = new Device("rd200");
            using (Line line = new Line("/dev/ttyUSB65"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(reader);
                MainPanel form = StartAndChoose("ttyUSB65");
                try
                {
                    FillCard(form, 1);
                    // The UID is shown as two upper-case hex digits per card byte, with no
                    // separators.
                    Assert.Equal(string.Concat(reader.Card.Uid.Select(b => b.ToString("X2"))), C<TextBox>(form, "UID").Text);
                    C<ComboBox>(form, "LockerType").SelectedIndex = 1;
                    C<CheckBox>(form, "Timed").Checked = true;
                    DateTime activation = new DateTime(2030, 5, 6, 7, 8, 0), expiration = new DateTime(2031, 9, 10, 11, 12, 0);
                    // Date and time pickers get the same value, and the read-back is checked by
                    // joining the date part of one with the time of day of the other.
                    C<DateTimePicker>(form, "ActivationDate").Value = C<DateTimePicker>(form, "ActivationTime").Value = activation;
                    C<DateTimePicker>(form, "ExpirationDate").Value = C<DateTimePicker>(form, "ExpirationTime").Value = expiration;
                    Press(form, "ProgramButtonUser");
                    Assert.Empty(boxes.Shown);
                    Assert.Equal("Done", C<Label>(form, "StatusLabelUser").Text);
                    // The card ID sits in the first four bytes of sector 2, block 1, in
                    // BitConverter's byte order.
                    Assert.Equal(123456, BitConverter.ToInt32(reader.Card.Blocks[Card.Block(2, 1)], 0));

                    // Everything is set to values that differ from what was written, so the
                    // asserts below only pass if the read fills them in.
                    C<TextBox>(form, "IDOFCard").Text = C<TextBox>(form, "NumberCard").Text = "";
                    C<ComboBox>(form, "Type").SelectedIndex = C<ComboBox>(form, "LockerType").SelectedIndex = -1;
                    C<CheckBox>(form, "Timed").Checked = false;
                    C<DateTimePicker>(form, "ActivationDate").Value = C<DateTimePicker>(form, "ExpirationDate").Value = new DateTime(2020, 1, 1);
                    Press(form, "ReadButtonUser");
                    Assert.Equal(new object[] { 1, "123456", "42", 1, true }, new object[] { C<ComboBox>(form, "Type").SelectedIndex, C<TextBox>(form, "IDOFCard").Text,
                        C<TextBox>(form, "NumberCard").Text, C<ComboBox>(form, "LockerType").SelectedIndex, C<CheckBox>(form, "Timed").Checked });
                    Assert.Equal(activation, C<DateTimePicker>(form, "ActivationDate").Value.Date + C<DateTimePicker>(form, "ActivationTime").Value.TimeOfDay);
                    Assert.Equal(expiration, C<DateTimePicker>(form, "ExpirationDate").Value.Date + C<DateTimePicker>(form, "ExpirationTime").Value.TimeOfDay);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// A reader whose card forgets the card's number: the program's read-back compare catches it.
        /// </summary>
        class ForgetfulReader : Device
        {
            public ForgetfulReader() : base("rd200")
            {
            }

            public override List<byte[]> Receive(List<byte> input)
            {
                List<byte[]> answers = base.Receive(input);
                // Runs after every exchange, so every read returns this byte altered whatever was
                // just written.
                Card.Blocks[Card.Block(2, 1)][8] = 9;
                return answers;
            }
        }

        [Fact]
        public void ACardThatReadsBackOtherwiseIsReported()
        {
            using (Line line = new Line("/dev/ttyUSB66"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(new ForgetfulReader());
                MainPanel form = StartAndChoose("ttyUSB66");
                try
                {
                    FillCard(form, 3);
                    Press(form, "ProgramButtonUser");
                    // The message box may appear later than the click, so this polls for it with a
                    // bound of 2.
                    TheProgram.Wait(() => boxes.Shown.Count > 0, 2);
                    Assert.Equal(new[] { "The cards read back do not match the ones written." }, boxes.Shown);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void AParameterCardCarriesItsConfigurationAndTheLockState()
        {
            Device reader = new Device("rd200");
            using (Line line = new Line("/dev/ttyUSB67"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(reader);
                MainPanel form = StartAndChoose("ttyUSB67");
                try
                {
                    FillCard(form, 2);
                    foreach (KeyValuePair<string, int> field in Params)
                    {
                        Set(form, field.Key, field.Value);
                    }
                    Press(form, "ProgramButtonUser");
                    Assert.Empty(boxes.Shown);
                    Assert.Equal("Done", C<Label>(form, "StatusLabelUser").Text);
                    // The master code is a 16-bit value at parameter offset 923, which is sector
                    // 35, block 12, byte 11.
                    Assert.Equal(4321, BitConverter.ToInt16(ParamBlock(reader, 923), 923 % 16));

                    // Puts 55 at offset 30 and 1 at offset 31, which the form must show as "55%"
                    // and "Open".
                    ParamBlock(reader, 30)[30 % 16] = 55;
                    ParamBlock(reader, 31)[31 % 16] = 1;
                    foreach (string name in Params.Keys)
                    {
                        Set(form, name, 0);
                    }
                    Press(form, "ReadButtonUser");
                    Assert.Equal(Params.Values, Get(form, Params.Keys));
                    Assert.Equal(new[] { "55%", "Open" }, new[] { C<Label>(form, "BatteryPercentValueUser").Text, C<TextBox>(form, "LastOperationUser").Text });
                    Assert.True(C<ComboBox>(form, "ModeUser").Enabled);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void TheOpeningDayAndTimeThatTheExternalSensorTurnsOffAreNotRequired()
        {
            using (Line line = new Line("/dev/ttyUSB67"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(new Device("rd200"));
                MainPanel form = StartAndChoose("ttyUSB67");
                try
                {
                    FillCard(form, 2);
                    // Leaves the opening day and time untouched. With OpeningTypeUser at 1, the
                    // assert below shows those controls disabled, and programming must still
                    // succeed.
                    foreach (KeyValuePair<string, int> field in Params.Where(field => !field.Key.StartsWith("OpeningDay") && !field.Key.StartsWith("OpeningTime")))
                    {
                        Set(form, field.Key, field.Value);
                    }
                    Assert.False(C<ComboBox>(form, "OpeningDayUser").Enabled || C<NumericUpDown>(form, "OpeningTimeClockHourUser").Enabled);
                    Press(form, "ProgramButtonUser");
                    Assert.Empty(boxes.Shown);
                    Assert.Equal("Done", C<Label>(form, "StatusLabelUser").Text);
                    // Set to 0 so that reading 1 back shows the value came from the card.
                    Set(form, "OpeningTypeUser", 0);
                    Press(form, "ReadButtonUser");
                    Assert.Equal(1, C<ComboBox>(form, "OpeningTypeUser").SelectedIndex);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void AParameterCardSavedToAFileLoadsBackIntoTheTabs()
        {
            // Fixed names in the temp folder, deleted before and after so a leftover file cannot
            // satisfy the asserts.
            string file = Path.Combine(Path.GetTempPath(), "cards-test.MCFG"), again = Path.Combine(Path.GetTempPath(), "cards-test-again.MCFG");
            File.Delete(file);
            File.Delete(again);
            // Only these leading parameters are compared after loading. The codes and blocking
            // fields are not checked to survive the file.
            string[] carried = Params.Keys.Take(15).ToArray();
            using (Line line = new Line("/dev/ttyUSB68"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(new Device("rd200"));
                MainPanel form = StartAndChoose("ttyUSB68");
                try
                {
                    FillCard(form, 2);
                    foreach (KeyValuePair<string, int> field in Params)
                    {
                        Set(form, field.Key, field.Value);
                    }
                    using (TheProgram.AcceptFileDialog(file))
                    {
                        Press(form, "SaveConfigButtonUser");
                    }
                    Assert.True(File.Exists(file));
                    foreach (string name in carried)
                    {
                        Set(form, name, 0);
                    }
                    // A different ID that loading must replace, showing the file carries the card
                    // ID and type as well.
                    C<TextBox>(form, "IDOFCard").Text = "1";
                    using (TheProgram.AcceptFileDialog(file))
                    {
                        Press(form, "LoadConfigButtonUser");
                    }
                    Assert.Equal(carried.Select(name => Params[name]), Get(form, carried));
                    Assert.Equal("123456", C<TextBox>(form, "IDOFCard").Text);
                    Assert.Equal("Parameters", C<ComboBox>(form, "Type").Text);
                    using (TheProgram.AcceptFileDialog(again))
                    {
                        Press(form, "SaveConfigButtonUser");
                    }
                    // Saving what was just loaded must reproduce the first file's text exactly.
                    Assert.Equal(File.ReadAllText(file), File.ReadAllText(again));
                }
                finally
                {
                    form.Close();
                    File.Delete(file);
                    File.Delete(again);
                }
            }
        }

        [Fact]
        public void TheMasterCodeTakesOnlyDigitsWhileShorterThanTheUserCodeLengthOfTheTronicRead()
        {
            using (Line tronicLine = new Line("/dev/ttyUSB83"))
            using (Line line = new Line("/dev/ttyUSB84"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                tronicLine.Start(new Device("tronic"));
                line.Start(new Device("rd200"));
                MainPanel form = StartAndChoose("ttyUSB83");
                try
                {
                    Press(form, "ReadButtonTronic");
                    // The tronic read sets the user code length to 4, and the rd200 tab is then
                    // used with a 4-digit user code.
                    Assert.Equal("4", C<TextBox>(form, "UserLength").Text);
                    Choose(form, "ttyUSB84");
                    FillCard(form, 2);
                    Set(form, "UserCodeUser", 1234);
                    TextBox master = C<TextBox>(form, "MasterCodeUser");
                    master.Text = "";
                    KeyPressEventArgs letter = new KeyPressEventArgs('a');
                    Raise(master, "OnKeyDown", new KeyEventArgs(Keys.A));
                    Raise(master, "OnKeyPress", letter);
                    // Handled is set so the letter never reaches the text box, and a single
                    // message box is shown.
                    Assert.True(letter.Handled);
                    Assert.Equal(new[] { "Only numbers are allowed." }, boxes.Shown);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void ADeletedCardReadsBackEmptyAndCardSettingsOpenTheParameterTabs()
        {
            Device reader = new Device("rd200");
            using (Line line = new Line("/dev/ttyUSB69"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(reader);
                // Non-zero bytes in sector 2, block 1, so the all-zero check after deleting means
                // something.
                reader.Card.Blocks[Card.Block(2, 1)][12] = 4;
                reader.Card.Blocks[Card.Block(2, 1)][0] = 77;
                MainPanel form = StartAndChoose("ttyUSB69");
                try
                {
                    Press(form, "DeleteButton");
                    Assert.Empty(boxes.Shown);
                    // Blocks 0 to 2 of sector 2 must be all zero.
                    Assert.All(Enumerable.Range(0, 3), block => Assert.All(reader.Card.Blocks[Card.Block(2, block)], b => Assert.Equal(0, b)));
                    Assert.Equal(new[] { "Unknown", "0" }, new[] { C<ComboBox>(form, "Type").Text, C<TextBox>(form, "IDOFCard").Text });
                    // Parameter controls stay disabled after a delete until the card settings
                    // button enables them.
                    Assert.False(C<ComboBox>(form, "ModeUser").Enabled);

                    Press(form, "OpenCardSettingsButton");
                    Assert.True(C<ComboBox>(form, "ModeUser").Enabled);
                    Assert.Equal("tabConfUser", C<TabControl>(form, "tabDeviceConfig").SelectedTab.Name);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void SetClockWritesAClockCardAndAnEmptyReaderIsReported()
        {
            Device reader = new Device("rd200");
            using (Line line = new Line("/dev/ttyUSB65"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(reader);
                MainPanel form = StartAndChoose("ttyUSB65");
                try
                {
                    Press(form, "SetClockButtonUser");
                    Assert.Empty(boxes.Shown);
                    byte[] clock = ParamBlock(reader, 448);
                    // The clock sits at parameter offset 448, which is sector 33, block 13. Day is
                    // byte 3, month byte 5, and year a 16-bit value at byte 6.
                    Assert.Equal(DateTime.Today, new DateTime(BitConverter.ToInt16(clock, 6), clock[5], clock[3]));
                    Assert.Equal(DateTime.Today.ToString("dd'/'MM'/'yyyy"), C<TextBox>(form, "DateUser").Text);

                    reader.Command("remove");
                    Press(form, "ReadButtonUser");
                    TheProgram.Wait(() => boxes.Shown.Count > 0, 2);
                    Assert.Equal(new[] { "There is no card on the reader." }, boxes.Shown);
                    reader.Command("insert");
                    Press(form, "SetClockButtonUser");
                    // With the card back, setting the clock adds no further message box.
                    Assert.Single(boxes.Shown);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Passes the addresses of the by-value copies, so the callee never sees the caller's
        /// variables. The first argument is null.
        /// </summary>
        static unsafe int Rd200CompareCard(T2 written, R writtenExpiration, R writtenActivation, T2 read, R readExpiration, R readActivation)
        {
            return Module1.Rd200CompareCard(null, &written, &writtenExpiration, &writtenActivation, &read, &readExpiration, &readActivation);
        }

        [Fact]
        public unsafe void Rd200CompareCardComparesTypeNumberInstallationFlagsAndTheDatesOfTimedCardsOnly()
        {
            T2 card = new T2 { Type = 1, Number = 2, Idof = 3 };
            R date = new R { Minute = 4, Hour = 5, Day = 6, Month = 7, Year = 2030 };
            Assert.Equal(1, Rd200CompareCard(card, date, date, card, date, date));
            // Incrementing the byte at any of these offsets of the read card must make the compare
            // fail.
            foreach (int offset in new[] { 40, 48, 52, 70 })
            {
                T2 other = card;
                ((byte*)&other)[offset]++;
                Assert.Equal(0, Rd200CompareCard(card, date, date, other, date, date));
            }
            R seconds = date;
            seconds.Second = 9;
            // Bytes 1, 2, 3, 5 and 6 of R are the date bytes under test. For an untimed card,
            // differences there are ignored.
            foreach (int offset in new[] { 1, 2, 3, 5, 6 })
            {
                R other = date;
                ((byte*)&other)[offset]++;
                Assert.Equal(1, Rd200CompareCard(card, date, date, card, other, other));
                T2 timed = card;
                // With Flags at 32 the card is timed, and a difference in either date makes the
                // compare fail.
                timed.Flags = 32;
                Assert.Equal(0, Rd200CompareCard(timed, date, date, timed, other, date));
                Assert.Equal(0, Rd200CompareCard(timed, date, date, timed, date, other));
                // Seconds are never compared, even on a timed card.
                Assert.Equal(1, Rd200CompareCard(timed, date, date, timed, seconds, seconds));
            }
        }

        [Fact]
        public unsafe void IsValidDateWantsAPositiveDayMonthAndYearAndNoNegativeHourOrMinute()
        {
            R date = new R { Day = 1, Month = 1, Year = 1 };
            Assert.True(Module1.IsValidDate(&date));
            // Decrementing any of these bytes from the minimal valid date, with zero hour and
            // minute, must make the date invalid.
            foreach (int offset in new[] { 1, 2, 3, 5, 6 })
            {
                R other = date;
                ((byte*)&other)[offset]--;
                Assert.False(Module1.IsValidDate(&other));
            }
        }
    }
}

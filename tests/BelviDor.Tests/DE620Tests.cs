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
    /// Tests the de620 reader path: raw sector editing, the key table, sector keys, and parameter
    /// cards on both Mifare and DESFire cards.
    /// </summary>
    public class DE620Tests
    {
        /// <summary>
        /// Shared key table next to the test binaries. Tests that change it restore its lines
        /// afterwards.
        /// </summary>
        static readonly string KeysFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resources", "keys.cfg");

        static T C<T>(Form form, string name) where T : Control
        {
            return Find<T>(form, name);
        }

        static void Press(Form form, string button)
        {
            C<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Column 1 holds the sector's blocks as text.
        /// </summary>
        static DataGridViewCell Cell(Form form, int sector)
        {
            return C<DataGridView>(form, "SectorTable").Rows[sector].Cells[1];
        }

        /// <summary>
        /// Two hex digits per byte in either case. A trailing odd character is dropped.
        /// </summary>
        static byte[] Hex(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        [Fact]
        public void SectorsWrittenComeBackOnReadAlsoAfterTheReaderAndTheProgramRestart()
        {
            // The device keeps its card in this file, so a second device built on it sees the same
            // card.
            string file = Path.Combine(Path.GetTempPath(), "de620-test.bin");
            string sector5 = null;
            File.Delete(file);
            try
            {
                Device reader = new Device("de620", file);
                using (Line line = new Line("/dev/ttyUSB70"))
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    line.Start(reader);
                    MainPanel form = StartAndChoose("ttyUSB70");
                    try
                    {
                        Assert.Equal(new[] { "tabProductionRegister", "tabTagSectorKeys", "tabTagReader", "tabStateUser", "tabConfUser", "tabAutoOpen" },
                            C<TabControl>(form, "tabDeviceConfig").TabPages.Cast<TabPage>().Select(p => p.Name));
                        Assert.True(C<Button>(form, "OpenMainButton").Visible && !C<Panel>(form, "UserButtonsPanel").Visible);
                        Press(form, "ReadSectorsButton");
                        // 40 sectors: 32 with 4 blocks and 8 with 16.
                        Assert.Equal(40, C<DataGridView>(form, "SectorTable").RowCount);
                        Assert.EndsWith(" s", C<Label>(form, "ReadTimeLabel").Text);
                        // Each block is shown as "\r\n" plus 32 hex digits, 34 characters in all,
                        // so block n starts at 2 + 34 * n. Block 1 starts at 36, and block 14 at
                        // 478.
                        sector5 = ((string)Cell(form, 5).Value).Remove(36, 32).Insert(36, "00112233445566778899aabbccddeeff");
                        Cell(form, 5).Value = sector5;
                        Cell(form, 33).Value = ((string)Cell(form, 33).Value).Remove(2 + 34 * 14, 32).Insert(2 + 34 * 14, new string('5', 32));
                        Press(form, "WriteSectorsButton");
                        Assert.Empty(boxes.Shown);
                        Assert.EndsWith(" s", C<Label>(form, "WriteTimeLabel").Text);
                        Assert.Equal(Hex("00112233445566778899AABBCCDDEEFF"), reader.Card.Blocks[Card.Block(5, 1)]);
                        Assert.Equal(Hex(new string('5', 32)), reader.Card.Blocks[Card.Block(33, 14)]);
                    }
                    finally
                    {
                        form.Close();
                    }
                }
                // New line, new device and new form, so only the file can carry the written data.
                using (Line line = new Line("/dev/ttyUSB71"))
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    line.Start(new Device("de620", file));
                    MainPanel form = StartAndChoose("ttyUSB71");
                    try
                    {
                        Press(form, "ReadSectorsButton");
                        Assert.Empty(boxes.Shown);
                        // The table shows hex in upper case, whatever case was typed.
                        Assert.Equal(sector5.ToUpper(), Cell(form, 5).Value);
                    }
                    finally
                    {
                        form.Close();
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ASectorWhoseKeyIsNotInTheTableStaysUnreadUntilTheKeyIsAdded()
        {
            Device reader = new Device("de620");
            string[] kept = File.ReadAllLines(KeysFile);
            // Gives sector 7 keys that the shipped table cannot open. Other sectors must still
            // read, as the sector 8 check shows.
            Hex("A0A1A2A3A4A5FF078069B0B1B2B3B4B5").CopyTo(reader.Card.Blocks[Card.Block(7, 3)], 0);
            using (Line line = new Line("/dev/ttyUSB72"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                line.Start(reader);
                MainPanel form = StartAndChoose("ttyUSB72");
                try
                {
                    Press(form, "ReadSectorsButton");
                    Wait(() => boxes.Shown.Count > 0, 2);
                    Assert.Equal(new[] { "No valid key for this card." }, boxes.Shown);
                    Assert.Equal("No valid key for this card.", Cell(form, 7).Value);
                    Assert.StartsWith("\r\n0000", (string)Cell(form, 8).Value);

                    Cell(form, 1).Value = ((string)Cell(form, 1).Value).Replace("0000", "1111");
                    Press(form, "WriteSectorsButton");
                    Wait(() => boxes.Shown.Count > 1, 2);
                    Assert.Equal("Writing to the device failed.", boxes.Shown[1]);
                    // The write is reported as failed, and the edited sector 1 stays zero on the
                    // card.
                    Assert.Equal(new byte[16], reader.Card.Blocks[Card.Block(1, 0)]);

                    DataGridView keys = C<DataGridView>(form, "tableKeys");
                    Press(form, "AddKeyButton");
                    // The key is typed in lower case and lands in the file in upper case, appended
                    // after the existing lines.
                    keys.EditingControl.Text = "b0b1b2b3b4b5";
                    keys.EndEdit();
                    Assert.Equal(kept.Concat(new[] { "B0B1B2B3B4B5" }), File.ReadAllLines(KeysFile));
                    Press(form, "ReadSectorsButton");
                    // Count stays at 2, so no new message box: sector 7 now reads with the added
                    // key.
                    Assert.Equal(2, boxes.Shown.Count);
                    Assert.EndsWith("A0A1A2A3A4A5FF078069B0B1B2B3B4B5", (string)Cell(form, 7).Value);

                    keys.CurrentCell = keys.Rows[0].Cells[0];
                    Press(form, "DeleteKeyButton");
                    // Deleting the first row leaves only the added key in the file.
                    Assert.Equal(new[] { "B0B1B2B3B4B5" }, File.ReadAllLines(KeysFile));
                }
                finally
                {
                    form.Close();
                    File.WriteAllLines(KeysFile, kept);
                }
            }
        }

        [Fact]
        public void AMapFileSavedLoadsBackIntoTheSectorTable()
        {
            string file = Path.Combine(Path.GetTempPath(), "de620-test.MAP");
            Device reader = new Device("de620");
            // A non-zero byte in sector 36, so the saved and loaded map has a visible value to
            // carry.
            reader.Card.Blocks[Card.Block(36, 9)][4] = 0xC3;
            using (Line line = new Line("/dev/ttyUSB73"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                line.Start(reader);
                MainPanel form = StartAndChoose("ttyUSB73");
                try
                {
                    Press(form, "ReadSectorsButton");
                    string[] read = Enumerable.Range(0, 40).Select(sector => (string)Cell(form, sector).Value).ToArray();
                    using (AcceptFileDialog(file))
                    {
                        Press(form, "SaveMainButton");
                    }
                    // One line per block: 32 × 4 + 8 × 16 = 256.
                    Assert.Equal(256, File.ReadAllLines(file).Length);
                    Press(form, "DeleteAllSectorsButton");
                    Assert.Equal(0, C<DataGridView>(form, "SectorTable").RowCount);
                    using (AcceptFileDialog(file))
                    {
                        Press(form, "OpenMainButton");
                    }
                    Assert.Equal(read, Enumerable.Range(0, 40).Select(sector => (string)Cell(form, sector).Value));
                    Assert.Contains("00000000C3", read[36]);
                    Assert.Empty(boxes.Shown);
                }
                finally
                {
                    form.Close();
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void ASectorsKeysAreProgrammedFromThePredefinedKeysAndReadBack()
        {
            Device reader = new Device("de620");
            using (Line line = new Line("/dev/ttyUSB74"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                line.Start(reader);
                MainPanel form = StartAndChoose("ttyUSB74");
                try
                {
                    C<TabControl>(form, "tabDeviceConfig").SelectedTab = C<TabPage>(form, "tabTagSectorKeys");
                    C<NumericUpDown>(form, "tagSectorKeysSectorSelector").Value = 34;
                    C<ComboBox>(form, "tagSectorKeysPredefinedKeysDropdown1").SelectedIndex = 1;
                    C<ComboBox>(form, "tagSectorKeysPredefinedKeysDropdown2").SelectedIndex = 3;
                    Assert.Equal("A5", C<TextBox>(form, "tagSectorKeysKey1Text6").Text);
                    Press(form, "tagSectorKeysProgramBtn");
                    Assert.Empty(boxes.Shown);
                    Assert.Equal("Done", C<Label>(form, "tagSectorKeysStatusText").Text);
                    // Sector 34's last block holds key 1, then FF078069, then key 2, taken from
                    // the predefined entries chosen.
                    Assert.Equal(Hex("A0A1A2A3A4A5FF078069D3F7D3F7D3F7"), reader.Card.Blocks[Card.Block(34, 15)]);

                    // "G0" is not hex, so programming must flag this box and leave the card's
                    // block as it was.
                    C<TextBox>(form, "tagSectorKeysKey2Text1").Text = "G0";
                    Press(form, "tagSectorKeysProgramBtn");
                    Assert.Equal(form.ErrorBackColor, C<TextBox>(form, "tagSectorKeysKey2Text1").BackColor);
                    Press(form, "tagSectorKeysReadBtn");
                    Wait(() => boxes.Shown.Count > 0, 2);
                    Assert.Equal(new[] { "No valid key for this card." }, boxes.Shown);
                    Assert.Equal(Hex("A0A1A2A3A4A5FF078069D3F7D3F7D3F7"), reader.Card.Blocks[Card.Block(34, 15)]);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void AParameterCardWrittenThroughTheDE620ReadsBackEqualOnBothCards()
        {
            Device reader = new Device("de620");
            using (Line line = new Line("/dev/ttyUSB70"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                line.Start(reader);
                MainPanel form = StartAndChoose("ttyUSB70");
                try
                {
                    C<TabControl>(form, "tabDeviceConfig").SelectedTab = C<TabPage>(form, "tabTagReader");
                    Assert.True(C<Panel>(form, "UserButtonsPanel").Visible);
                    string[] fields = { "NumberUser", "TagWaitUser", "InspectionTimeUser", "SingleUserCloseUser", "ModeUser", "ClosedLedUser", "AcousticSignalUser", "TimeZoneUser",
                        "AutoOpeningUser", "OpeningTypeUser", "OpeningDayUser", "OpeningTimeClockHourUser", "OpeningTimeClockMinuteUser", "DuringHourUser", "DuringMinuteUser", "BlockingUser", "AttemptErrorsUser", "UserCodeUser", "MasterCodeUser" };
                    // Runs once on a Mifare card and once on a DESFire card. Each read picks up
                    // the card just inserted.
                    foreach (string card in new[] { "insert", "insert desfire" })
                    {
                        reader.Command(card);
                        Press(form, "ReadButtonUser");
                        C<ComboBox>(form, "Type").SelectedIndex = 2;
                        C<TextBox>(form, "IDOFCard").Text = "123456";
                        foreach (string name in fields)
                        {
                            Set(form, name, 1);
                        }
                        Press(form, "ProgramButtonUser");
                        Assert.Empty(boxes.Shown);
                        Assert.Equal("Done", C<Label>(form, "StatusLabelUser").Text);
                        C<TextBox>(form, "IDOFCard").Text = "0";
                        foreach (string name in fields)
                        {
                            Set(form, name, 0);
                        }
                        Press(form, "ReadButtonUser");
                        Assert.Equal("123456", C<TextBox>(form, "IDOFCard").Text);
                        // Combo boxes are checked by index, other controls by text.
                        Assert.All(fields, name => Assert.Equal("1", C<Control>(form, name) is ComboBox ? ((ComboBox)C<Control>(form, name)).SelectedIndex.ToString() : C<Control>(form, name).Text));
                        Assert.Equal(string.Concat((card == "insert" ? reader.Card.Uid : reader.DesfireUid).Select(b => b.ToString("X2"))), C<TextBox>(form, "UID").Text);
                    }
                    // The DESFire copy keeps the parameter area from byte 48 of the application,
                    // with the ID at area offset 19. The Mifare copy is in sector 2, block 1.
                    Assert.Equal(123456, BitConverter.ToInt32(reader.Application, 48 + 19));
                    Assert.Equal(123456, BitConverter.ToInt32(reader.Card.Blocks[Card.Block(2, 1)], 0));
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void SetClockAndDeleteGoThroughTheDesfireCard()
        {
            Device reader = new Device("de620");
            using (Line line = new Line("/dev/ttyUSB75"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                line.Start(reader);
                reader.Command("insert desfire");
                reader.Application[16] = 77;
                reader.Application[28] = 4;
                MainPanel form = StartAndChoose("ttyUSB75");
                try
                {
                    C<TabControl>(form, "tabDeviceConfig").SelectedTab = C<TabPage>(form, "tabTagReader");
                    Press(form, "SetClockButtonUser");
                    Assert.Empty(boxes.Shown);
                    Assert.Equal("Done", C<Label>(form, "StatusLabelUser").Text);
                    // Same clock layout as on Mifare, shifted by 48: day at 451, month at 453,
                    // year at 454.
                    Assert.Equal(DateTime.Today, new DateTime(BitConverter.ToInt16(reader.Application, 48 + 454), reader.Application[48 + 453], reader.Application[48 + 451]));
                    // Setting the clock must leave byte 16 of the application as it was.
                    Assert.Equal(77, reader.Application[16]);

                    Press(form, "DeleteButton");
                    Assert.Empty(boxes.Shown);
                    Assert.All(reader.Application.Take(48), b => Assert.Equal(0, b));
                    Assert.Equal(new[] { "Unknown", "0", "0" }, new[] { C<ComboBox>(form, "Type").Text, C<TextBox>(form, "IDOFCard").Text, C<TextBox>(form, "NumberCard").Text });
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public unsafe void De620CompareMifareParamsComparesTheListedParametersOnly()
        {
            // Only a change at one of these Tr_Parameters byte offsets makes the compare report a
            // difference.
            int[] compared = { 1, 2, 3, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 816, 817, 818, 819, 820, 821, 822, 893 };
            for (int offset = 0; offset < sizeof(Tr_Parameters); offset++)
            {
                Tr_Parameters written = new Tr_Parameters(), read = new Tr_Parameters();
                ((byte*)&read)[offset] = 1;
                Assert.Equal(compared.Contains(offset) ? 0 : 1, Module1.De620CompareMifareParams(null, &written, &read));
            }
        }

        [Fact]
        public unsafe void SaveSectorDataFromTableTakesFourBlocksASectorThenSixteenAndRefusesAnyCharacterThatIsNotHex()
        {
            MainPanel form = Start();
            try
            {
                DataGridView table = C<DataGridView>(form, "SectorTable");
                string block = "\r\n0123456789abcdefABCDEF0000000000";
                for (int sector = 0; sector < 33; sector++)
                {
                    // Sectors below 32 get 4 blocks and sector 32 gets 16, which makes 32 × 4 + 16
                    // = 144 blocks. The last block's bytes are checked at index 143 × 16.
                    table.Rows.Add(sector, string.Concat(Enumerable.Repeat(block, sector < 32 ? 4 : 16)));
                }
                Assert.Equal(1, form.SaveSectorDataFromTable(form.m_Sectors));
                Assert.Equal(144, form.m_Sectors->count);
                Assert.Equal(Hex("0123456789ABCDEFABCDEF0000000000"), Enumerable.Range(143 * 16, 16).Select(i => (byte)form.m_Sectors->bytes[i]));
                foreach (string bad in new[] { "G1", "1G", " 1" })
                {
                    // Replaces two hex digits in the last block of sector 32. A space also counts
                    // as not hex. The 143 blocks before it are still counted.
                    table.Rows[32].Cells[1].Value = string.Concat(Enumerable.Repeat(block, 15)) + block.Substring(0, 20) + bad + block.Substring(22);
                    Assert.Equal(0, form.SaveSectorDataFromTable(form.m_Sectors));
                    Assert.Equal(143, form.m_Sectors->count);
                }
            }
            finally
            {
                form.Close();
            }
        }
    }
}

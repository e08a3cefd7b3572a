using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DeviceSim;
using Xunit;

namespace BelviDor.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// Writes data as an Intel HEX file of 16-byte records; bad spoils one line.
        /// </summary>
        static string HexFile(string name, byte[] data, Func<string, string> bad = null, int badLine = -1)
        {
            List<string> lines = new List<string>();
            for (int at = 0; at < data.Length; at += 16)
            {
                // Record: byte count (at most 16), address high byte first, type 0, then data. The
                // casts wrap past 0xFFFF, so data must stay under 64 KiB. The largest here is 128
                // * 200 = 25,600 bytes.
                byte[] record = new byte[] { (byte)Math.Min(16, data.Length - at), (byte)(at >> 8), (byte)at, 0 }.Concat(data.Skip(at).Take(16)).ToArray();
                // The checksum is the two's complement of the byte sum. For example, bytes summing
                // to 0x1A3 give (byte)-0x1A3 = 0x5D.
                lines.Add(":" + string.Concat(record.Select(b => b.ToString("X2"))) + ((byte)-record.Sum(b => b)).ToString("X2"));
            }
            // End-of-file record.
            lines.Add(":00000001FF");
            if (bad != null)
            {
                lines[badLine] = bad(lines[badLine]);
            }
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// The same seed gives the same bytes, so both spoiled EEPROM files below carry identical
        /// data.
        /// </summary>
        static byte[] Data(int size, int seed)
        {
            byte[] data = new byte[size];
            new Random(seed).NextBytes(data);
            return data;
        }

        /// <summary>
        /// A lock that takes 10 ms an answer, and none at all once it is silent.
        /// </summary>
        class SlowDevice : Device
        {
            public volatile bool Silent;

            public SlowDevice() : base("tronic")
            {
            }

            public override List<byte[]> Receive(List<byte> input)
            {
                // 10 ms an answer makes a 200-packet transfer last long enough to be cancelled
                // midway.
                Thread.Sleep(10);
                List<byte[]> answers = base.Receive(input);
                return Silent ? new List<byte[]>() : answers;
            }
        }

        /// <summary>
        /// Starts the program with a lock on port, chooses it and shows the firmware tab.
        /// </summary>
        static MainPanel StartWith(string port)
        {
            MainPanel form = TheProgram.Start();
            TheProgram.Choose(form, port);
            TabControl tabs = TheProgram.Find<TabControl>(form, "tabDeviceConfig");
            tabs.SelectedTab = TheProgram.Find<TabPage>(form, "tabFirmUpdate");
            return form;
        }

        static void Choose(MainPanel form, string kind, string path)
        {
            TheProgram.Find<TextBox>(form, kind + "Path").Text = path;
            // A null path unticks the box, which is how nothing at all is chosen.
            TheProgram.Find<CheckBox>(form, kind + "Check").Checked = path != null;
        }

        [Fact]
        public void ProgramSendsTheFlashAndEepromImagesWholeAndShowsTheirPackets()
        {
            byte[] flash = Data(3000, 1);
            byte[] eeprom = Data(700, 2);
            Device tronic = new Device("tronic");
            using (Line line = new Line("/dev/ttyUSB80"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(tronic);
                MainPanel form = StartWith("ttyUSB80");
                try
                {
                    Choose(form, "Flash", HexFile("flash80.hex", flash));
                    Choose(form, "Eeprom", HexFile("eeprom80.hex", eeprom));
                    TheProgram.Find<Button>(form, "FirmUpgdProgramButton").PerformClick();
                    Assert.True(TheProgram.Wait(() => boxes.Shown.Count > 0, 10));
                    Assert.Equal(new[] { "The firmware was sent to the lock." }, boxes.Shown);
                    Assert.Equal(flash, tronic.Firmware[0]);
                    Assert.Equal(eeprom, tronic.Firmware[1]);
                    // 3000 bytes in 128-byte packets are 23 full packets plus one of 56, so 24.
                    Assert.Equal("24 / 24", TheProgram.Find<Label>(form, "flashPacketsLabel").Text);
                    Assert.Equal("100 %", TheProgram.Find<Label>(form, "EepromPercentLabel").Text);
                    Assert.Equal(30f, form.chart1.Series["times"].Points.Last().Y);
                    Assert.True(TheProgram.Find<Button>(form, "FirmUpgdProgramButton").Enabled);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void AFileWithABadLineIsRefusedBeforeAnythingIsSent()
        {
            Device tronic = new Device("tronic");
            using (Line line = new Line("/dev/ttyUSB81"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(tronic);
                MainPanel form = StartWith("ttyUSB81");
                try
                {
                    Button program = TheProgram.Find<Button>(form, "FirmUpgdProgramButton");
                    Choose(form, "Flash", HexFile("flash81.hex", Data(600, 3)));
                    // Position 20 of the sixth line becomes 'g', which is not a hex digit.
                    string badCharacter = HexFile("eeprom81.hex", Data(600, 4), l => l.Substring(0, 20) + "g" + l.Substring(21), 5);
                    Choose(form, "Eeprom", badCharacter);
                    program.PerformClick();
                    // Changing the last hex digit breaks only that line's checksum.
                    string badChecksum = HexFile("eeprom81b.hex", Data(600, 4), l => l.Substring(0, l.Length - 1) + (l.Last() == '0' ? "1" : "0"), 2);
                    Choose(form, "Eeprom", badChecksum);
                    program.PerformClick();
                    Choose(form, "Eeprom", badCharacter + ".none");
                    program.PerformClick();
                    Choose(form, "Flash", null);
                    Choose(form, "Eeprom", null);
                    program.PerformClick();
                    Assert.True(TheProgram.Wait(() => boxes.Shown.Count == 4, 5));
                    Assert.Equal(new[]
                    {
                        "The firmware file is refused, it has a bad line: 6: " + badCharacter,
                        "The firmware file is refused, it has a bad line: 3: " + badChecksum,
                        "The firmware file cannot be read: " + badCharacter + ".none",
                        "Tick the flash or the EEPROM file to send.",
                    }, boxes.Shown);
                    // Gives any packet that was wrongly started time to reach the lock before
                    // checking that nothing arrived.
                    Thread.Sleep(500);
                    Assert.Empty(tronic.Firmware[0]);
                    Assert.Empty(tronic.Firmware[1]);
                }
                finally
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void CancelStopsBetweenPacketsAndTheLockStaysUsable()
        {
            SlowDevice tronic = new SlowDevice();
            using (Line line = new Line("/dev/ttyUSB82"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(tronic);
                MainPanel form = StartWith("ttyUSB82");
                try
                {
                    Choose(form, "Flash", HexFile("flash82.hex", Data(128 * 200, 5)));
                    TheProgram.Find<Button>(form, "FirmUpgdProgramButton").PerformClick();
                    // At least five packets must have landed, so the cancel comes between packets
                    // and not before the first.
                    Assert.True(TheProgram.Wait(() => tronic.Firmware[0].Length >= 128 * 5, 10));
                    TheProgram.Find<Button>(form, "FirmUpgdCancelButton").PerformClick();
                    Assert.True(TheProgram.Wait(() => boxes.Shown.Count > 0, 10));
                    Assert.StartsWith("The firmware transfer was cancelled at ", boxes.Shown[0]);
                    int kept = tronic.Firmware[0].Length;
                    // The length must not grow after the message, so the transfer really stopped.
                    Thread.Sleep(300);
                    Assert.Equal(kept, tronic.Firmware[0].Length);
                    Assert.True(kept < 128 * 200);
                    // The lock must still take an ordinary command after a cancelled transfer.
                    TheProgram.Find<Button>(form, "OpenCloseButton").PerformClick();
                    Assert.True(tronic.DoorOpen);

                    Choose(form, "Flash", HexFile("flash82b.hex", Data(128 * 200, 6)));
                    // Silent from the start, so the second transfer fails at its first read.
                    tronic.Silent = true;
                    TheProgram.Find<Button>(form, "FirmUpgdProgramButton").PerformClick();
                    Assert.True(TheProgram.Wait(() => boxes.Shown.Count > 1, 10));
                    Assert.Equal("Reading from the serial port failed.", boxes.Shown[1]);
                }
                finally
                {
                    form.Close();
                }
            }
        }
    }
}

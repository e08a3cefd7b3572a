using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Belvidor;
using DeviceSim;
using Xunit;

namespace BelviDor.Tests
{
    public class DevicesTests
    {
        /// <summary>
        /// Returns the visible button among ButtonValtabex1 to ButtonValtabex10 whose text ends
        /// with "(port)", or null when none does. The waits below poll for that null to see a
        /// device appear or go.
        /// </summary>
        static Button DeviceButton(Form form, string port)
        {
            return Enumerable.Range(1, 10).Select(i => TheProgram.Find<Button>(form, "ButtonValtabex" + i))
                .FirstOrDefault(b => b.Visible && b.Text.EndsWith("(" + port + ")"));
        }

        [Fact]
        public void DevicesAreFoundChosenOpenedAndDroppedWhenTheyGo()
        {
            Device tronic = new Device("tronic");
            Device reader = new Device("rd200");
            // Only the first line is in a using block. The reader line is disposed by hand midway,
            // so its button can be watched disappearing while the other device stays.
            using (Line tronicLine = new Line("/dev/ttyUSB40"))
            {
                Line readerLine = new Line("/dev/ttyUSB41");
                tronicLine.Start(tronic);
                readerLine.Start(reader);
                MainPanel form = TheProgram.Start();
                // The scan runs in the background, so the test waits for a device button before
                // reading either button's text.
                Assert.True(TheProgram.Wait(() => DeviceButton(form, "ttyUSB41") != null, 5));
                Assert.Equal("Tronic (ttyUSB40)", DeviceButton(form, "ttyUSB40").Text);
                Assert.Equal("RD200 reader (ttyUSB41)", DeviceButton(form, "ttyUSB41").Text);
                TabControl tabs = TheProgram.Find<TabControl>(form, "tabDeviceConfig");

                DeviceButton(form, "ttyUSB41").PerformClick();
                // Choosing the reader shows only the reader and user tabs and the user buttons,
                // and hides the door button.
                Assert.Equal(new[] { "tabTagReader", "tabStateUser", "tabConfUser", "tabAutoOpen" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.True(TheProgram.Find<Panel>(form, "UserButtonsPanel").Visible);
                Assert.False(TheProgram.Find<Button>(form, "OpenCloseButton").Visible);

                DeviceButton(form, "ttyUSB40").PerformClick();
                // Switching to the tronic swaps the tab set, selects its configuration tab and
                // resizes the window.
                Assert.Equal("tabDeviceTronicConf", tabs.SelectedTab.Name);
                Assert.Equal(765, form.Height);
                Button openClose = TheProgram.Find<Button>(form, "OpenCloseButton");
                Assert.True(openClose.Visible);
                openClose.PerformClick();
                Assert.True(tronic.DoorOpen);
                Assert.Equal("Close", openClose.Text);
                openClose.PerformClick();
                Assert.False(tronic.DoorOpen);
                Assert.Equal(2, tronic.Regions[4][0]);

                readerLine.Dispose();
                // Losing the reader must leave the tab of the device still present selected.
                Assert.True(TheProgram.Wait(() => DeviceButton(form, "ttyUSB41") == null, 10));
                Assert.Equal("tabDeviceTronicConf", tabs.SelectedTab.Name);
                tronicLine.Dispose();
                Assert.True(TheProgram.Wait(() => DeviceButton(form, "ttyUSB40") == null, 10));
                // Once no device remains, every configuration tab is removed.
                Assert.Empty(tabs.TabPages);
                form.Close();
            }
        }

        class BadChecksumDevice : Device
        {
            public BadChecksumDevice() : base("tronic")
            {
            }

            public override List<byte[]> Receive(List<byte> input)
            {
                List<byte[]> answers = base.Receive(input);
                foreach (byte[] frame in answers)
                {
                    // Inverting the last byte of each answer keeps the frame whole but breaks its
                    // checksum. Identify must then report the same code as a line with no device
                    // at all.
                    frame[frame.Length - 1] ^= 0xFF;
                }
                return answers;
            }
        }

        /// <summary>
        /// Opens path, runs Identify and closes the line again. Returns Identify's status and puts
        /// the family it reported in family, which stays 0 if Identify sets none.
        /// </summary>
        static unsafe int IdentifyOn(string path, out int family)
        {
            SerialPort line;
            Module1.SerialInit(&line);
            Assert.Equal(1, Module1.SerialOpen(&line, path, 300u));
            int found = 0;
            int type;
            int status = Module1.Identify(line.Handle, &found, &type, null);
            family = found;
            Module1.SerialClose(&line);
            return status;
        }

        [Fact]
        public unsafe void FrameErrorsComeBackAsTheCodesThatShowErrorReports()
        {
            TheProgram.Start().Close();
            int family;
            using (Line silent = new Line("/dev/ttyUSB42"))
            {
                // No device on the line gives -11, the same code as a bad checksum below.
                Assert.Equal(-11, IdentifyOn("/dev/ttyUSB42", out family));
            }
            using (Line broken = new Line("/dev/ttyUSB43"))
            {
                broken.Start(new BadChecksumDevice());
                Assert.Equal(-11, IdentifyOn("/dev/ttyUSB43", out family));
            }
            using (Line good = new Line("/dev/ttyUSB44"))
            {
                good.Start(new Device("mifare"));
                Assert.Equal(1, IdentifyOn("/dev/ttyUSB44", out family));
                Assert.Equal(4, family);
                SerialPort line;
                Module1.SerialInit(&line);
                Module1.SerialOpen(&line, "/dev/ttyUSB44", 300u);
                byte* buffer = stackalloc byte[8];
                // On this lock, region 9 is refused with -12 while region 1 reads with status 1.
                Assert.Equal(-12, Module1.ReadRegion(line.Handle, 9, 0, buffer, 8));
                Assert.Equal(1, Module1.ReadRegion(line.Handle, 1, 0, buffer, 8));
                Module1.SerialClose(&line);
            }
        }
    }
}

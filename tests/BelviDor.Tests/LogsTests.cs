using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceSim;
using Xunit;

namespace BelviDor.Tests
{
    public class LogsTests
    {
        const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Starts the program beside a Mifare lock on port, chooses the lock and shows the tab.
        /// </summary>
        static void WithMifareLock(string port, string tab, Action<MainPanel, Device> test)
        {
            Device device = new Device("mifare");
            MainPanel form = TheProgram.Start();
            try
            {
                using (Line line = new Line(port))
                {
                    line.Start(device);
                    Button button = TheProgram.Find<Button>(form, "ButtonValtabex1");
                    Assert.True(TheProgram.Wait(() => button.Visible, 5));
                    button.PerformClick();
                    TabControl tabs = TheProgram.Find<TabControl>(form, "tabDeviceConfig");
                    tabs.SelectedTab = TheProgram.Find<TabPage>(form, tab);
                    test(form, device);
                }
            }
            finally
            {
                form.Close();
            }
        }

        static void Present(Device device, string line)
        {
            // All changes the test makes to a device happen under lock(device).
            lock (device)
            {
                device.Command(line);
            }
        }

        [Fact]
        public void TheRegisterListsOpeningsWithTheirTimesAndCardsAndExportsThem()
        {
            WithMifareLock("/dev/ttyUSB75", "tabRegister", (form, device) =>
            {
                Button openClose = TheProgram.Find<Button>(form, "OpenCloseButton");
                openClose.PerformClick();
                openClose.PerformClick();
                Present(device, "tag 04A1B2C3");
                Present(device, "tag 04112233445566 master");
                TheProgram.Find<Button>(form, "ReadRegButton").PerformClick();
                DataGridView table = TheProgram.Find<DataGridView>(form, "registerTable");
                string today = DateTime.Now.ToString("dd-MM-yyyy");
                // The time column (index 2) is left out here and checked with a tolerance below.
                // Door events carry no UID; the master tag is logged as an opening too.
                Assert.Equal(new[] { "1|" + today + "|Opened||0", "2|" + today + "|Closed||0", "3|" + today + "|Opened|04A1B2C3|1", "4|" + today + "|Opened|04112233445566|1" },
                    table.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Where(c => c.ColumnIndex != 2).Select(c => c.Value))));
                // Each time must lie up to 30 s before now, so a run across midnight fails.
                Assert.All(table.Rows.Cast<DataGridViewRow>(), r => Assert.InRange((DateTime.Now.TimeOfDay - TimeSpan.Parse((string)r.Cells[2].Value)).TotalSeconds, 0, 30));
                // The progress bar ends at the row count.
                Assert.Equal(4, TheProgram.Find<ProgressBar>(form, "RegisterProgBar").Value);

                string file = Path.Combine(Path.GetTempPath(), "register-75.txt");
                File.Delete(file);
                using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
                using (TheProgram.AcceptFileDialog(file))
                {
                    TheProgram.Find<Button>(form, "ExportButton").PerformClick();
                    Assert.Equal(new[] { "The file was created." }, boxes.Shown);
                }
                string[] lines = File.ReadAllLines(file);
                File.Delete(file);
                // Header plus four rows, each ending with a tab.
                Assert.Equal("No.\tDate\tTime\tOperation\tUID\tData\t", lines[0]);
                Assert.Equal(5, lines.Length);
                Assert.StartsWith("3\t" + today + "\t", lines[3]);
                Assert.EndsWith("\tOpened\t04A1B2C3\t1\t", lines[3]);
            });
        }

        [Fact]
        public void TheAssignedTagsAreListedByKindOnceEachAndExported()
        {
            WithMifareLock("/dev/ttyUSB76", "tabConfigPage", (form, device) =>
            {
                Present(device, "tag 04A1B2C3");
                Present(device, "tag 04112233445566 master");
                Present(device, "tag 0A0B0C0D");
                // PerformClick does nothing on a button that cannot be selected, as on a tab not
                // shown. Calling the protected OnClick raises Click regardless.
                typeof(Button).GetMethod("OnClick", Hidden).Invoke(TheProgram.Find<Button>(form, "tagListButtonMIF"), new object[] { EventArgs.Empty });
                Assert.Equal("tabTagsAssigned", TheProgram.Find<TabControl>(form, "tabDeviceConfig").SelectedTab.Name);
                DataGridView table = TheProgram.Find<DataGridView>(form, "tagAssignedTable");
                // Master and user tags go in their own columns, one tag per row and column, each
                // tag once.
                Assert.Equal(new[] { "|04112233445566|04A1B2C3", "||0A0B0C0D" },
                    table.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                Assert.Equal(3, MainPanel.nTags);

                string file = Path.Combine(Path.GetTempPath(), "tags-76.txt");
                File.Delete(file);
                using (new TheProgram.MessageBoxes())
                using (TheProgram.AcceptFileDialog(file))
                {
                    TheProgram.Find<Button>(form, "ExportTagsButton").PerformClick();
                }
                string[] lines = File.ReadAllLines(file);
                File.Delete(file);
                // Empty cells are padded with eleven spaces, and every cell ends with two tabs.
                Assert.Equal(new[] { "Management\t\tMaster\t\tUser\t\t", "           \t\t04112233445566\t\t04A1B2C3\t\t", "           \t\t           \t\t0A0B0C0D\t\t" }, lines);
            });
        }

        [Fact]
        public void TheSystemLogShowsTheLocksEventsInTheChosenLanguage()
        {
            WithMifareLock("/dev/ttyUSB77", "tabSysEvLogs", (form, device) =>
            {
                lock (device)
                {
                    // The year goes low byte first, as 2024 & 0xFF then 2024 >> 8.
                    device.Answer(3, new byte[] { 1, 0, 0, 9, 8, 7, 6, 1, 5, 2024 & 0xFF, 2024 >> 8 });
                    device.Answer(3, new byte[] { 0, 0, 0, 1 });
                    device.Regions[6][0] = 3;
                    device.Regions[6][18] = 9;
                }
                Button read = TheProgram.Find<Button>(form, "btnReadSysEvLog");
                DataGridView grid = TheProgram.Find<DataGridView>(form, "dataGridSysEvLog");
                Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
                read.PerformClick();
                // An event code with no known name is shown with its number.
                Assert.Equal(new[] { "1|3|Clock set|0|06-05-2024 07:08:09", "2|4|Programmed|0|06-05-2024 07:08:09", "3|9|Unknown event 9|0|01-01-2000 00:00:00" }, rows());
                try
                {
                    TheProgram.Find<RadioButton>(form, "radioBtn_SP").Checked = true;
                    read.PerformClick();
                    // The names come from the language in force at the time of the read, so the
                    // log is read again after switching.
                    Assert.Equal(new[] { "Reloj ajustado", "Programada", "Evento desconocido 9" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                }
                finally
                {
                    // GB is restored even if the check fails, so the saved language stays English
                    // for other tests.
                    TheProgram.Find<RadioButton>(form, "radioBtn_GB").Checked = true;
                }
            });
        }

        [Fact]
        public void EmptyListsAreReportedAndNotExported()
        {
            WithMifareLock("/dev/ttyUSB78", "tabRegister", (form, device) =>
            {
                TabControl tabs = TheProgram.Find<TabControl>(form, "tabDeviceConfig");
                using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
                {
                    // Names starting with "tab" select that tab; the others are clicked in order.
                    // The five clicks give the five boxes checked below.
                    foreach (string button in new[] { "tabRegister", "ReadRegButton", "ExportButton", "tabTagsAssigned", "ReadTagsAssigButton", "ExportTagsButton", "tabSysEvLogs", "btnReadSysEvLog" })
                    {
                        if (button.StartsWith("tab"))
                        {
                            tabs.SelectedTab = TheProgram.Find<TabPage>(form, button);
                        }
                        else
                        {
                            TheProgram.Find<Button>(form, button).PerformClick();
                        }
                    }
                    string empty = "The list is empty: there is nothing to export.";
                    Assert.Equal(new[] { empty, empty, "No tag is assigned.", empty, empty }, boxes.Shown);
                }
                // The failed read leaves the register table empty.
                Assert.Equal(0, TheProgram.Find<DataGridView>(form, "registerTable").RowCount);
            });
        }
    }
}

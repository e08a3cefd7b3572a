using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceSim;
using Xunit;

namespace BelviDor.Tests
{
    public class UidDbTests
    {
        static string[] Rows(MainPanel form)
        {
            // The grid's empty new-row placeholder is skipped.
            return TheProgram.Find<DataGridView>(form, "uidTableControl").Rows.Cast<DataGridViewRow>()
                .Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + " " + r.Cells[1].Value).ToArray();
        }

        /// <summary>
        /// Starts the program, chooses the Mifare lock on ttyUSB90, opens its production panel and shows
        /// the production UID tab.
        /// </summary>
        static MainPanel StartOnUidTab()
        {
            MainPanel form = TheProgram.StartAndChoose("ttyUSB90");
            TheProgram.Find<Button>(form, "ProductionTestButton").PerformClick();
            TabControl tabs = TheProgram.Find<TabControl>(form, "tabDeviceConfig");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Name == "tabProductionUids");
            // DoEvents lets the tab-change handlers run before the test touches the tab's
            // controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Each search starts a fresh form, so the results have to come from the database file and
        /// not from the open grid.
        /// </summary>
        static string[] Search(string of)
        {
            MainPanel form = StartOnUidTab();
            try
            {
                // Text is set rather than Value, so that an empty string can also be tried.
                TheProgram.Find<NumericUpDown>(form, "OFrescueValue").Text = of;
                TheProgram.Find<Button>(form, "searchBDD").PerformClick();
                return Rows(form);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AppliedUidsAreFoundAfterARestartAndAnUnknownOfFindsNone()
        {
            using (Line line = new Line("/dev/ttyUSB90"))
            {
                line.Start(new Device("mifare"));
                MainPanel form = StartOnUidTab();
                try
                {
                    DataGridView table = TheProgram.Find<DataGridView>(form, "uidTableControl");
                    table.Rows.Add("Master", "04A1B2C3D4E5F6");
                    table.Rows.Add("user", "0411223344");
                    TheProgram.Find<NumericUpDown>(form, "OFrescueValue").Text = "4321";
                    TheProgram.Find<Button>(form, "applyUIDbdd").PerformClick();
                    form.Close();

                    // A kind typed as "user" comes back as "User".
                    Assert.Equal(new[] { "Master 04A1B2C3D4E5F6", "User 0411223344" }, Search("4321"));
                    using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
                    {
                        Assert.Empty(Search("4322"));
                        Assert.Empty(Search(""));
                        // An unknown OF and an empty one each show the same message once.
                        Assert.Equal(new[] { "No UIDs were found for this OF.", "No UIDs were found for this OF." }, boxes.Shown);
                    }
                }
                finally
                {
                    form.Close();
                    // The database sits in the current directory, and it is removed so that the
                    // next test starts empty.
                    File.Delete("ProductionUids.db");
                }
            }
        }

        [Fact]
        public void ARowTheUserDeletesStaysDeletedAfterARestart()
        {
            using (Line line = new Line("/dev/ttyUSB90"))
            {
                line.Start(new Device("mifare"));
                MainPanel form = StartOnUidTab();
                try
                {
                    DataGridView table = TheProgram.Find<DataGridView>(form, "uidTableControl");
                    table.Rows.Add("Management", "AA01");
                    table.Rows.Add("Management", "AA02");
                    TheProgram.Find<NumericUpDown>(form, "OFrescueValue").Text = "77";
                    TheProgram.Find<Button>(form, "applyUIDbdd").PerformClick();
                    table.Rows[0].Selected = true;
                    // The protected OnKeyDown is raised directly, and pressing Delete with a row
                    // selected removes that row from the database as well.
                    TheProgram.Raise(table, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                    form.Close();

                    Assert.Equal(new[] { "Management AA02" }, Search("77"));
                }
                finally
                {
                    form.Close();
                    File.Delete("ProductionUids.db");
                }
            }
        }

        [Fact]
        public void TheSelectedUidGoesIntoTheDropDownOfItsButtonsKind()
        {
            using (Line line = new Line("/dev/ttyUSB90"))
            {
                line.Start(new Device("mifare"));
                MainPanel form = StartOnUidTab();
                try
                {
                    DataGridView table = TheProgram.Find<DataGridView>(form, "uidTableControl");
                    table.Rows.Add("User", "04C0FFEE");
                    table.Rows.Add("Master", "04BEEF");
                    // The UID comes from the current row whichever cell is current. The button,
                    // not the row's kind, picks the drop-down.
                    table.CurrentCell = table.Rows[1].Cells[1];
                    TheProgram.Find<Button>(form, "btn_assign_mst").PerformClick();
                    TheProgram.Find<Button>(form, "btn_assign_usr").PerformClick();
                    table.CurrentCell = table.Rows[0].Cells[0];
                    TheProgram.Find<Button>(form, "btn_assign_mng").PerformClick();
                    Assert.Equal(new object[] { "04BEEF" }, TheProgram.Find<ComboBox>(form, "dropMstUID").Items.Cast<object>());
                    Assert.Equal(new object[] { "04BEEF" }, TheProgram.Find<ComboBox>(form, "dropUsrUID").Items.Cast<object>());
                    Assert.Equal(new object[] { "04C0FFEE" }, TheProgram.Find<ComboBox>(form, "dropMngUID").Items.Cast<object>());
                    Assert.True(TheProgram.Find<Panel>(form, "productionUIDPanel").Visible);
                    TabControl tabs = TheProgram.Find<TabControl>(form, "tabDeviceConfig");
                    tabs.SelectedIndex = 0;
                    // The UID panel is only shown while the UID tab is selected.
                    Assert.False(TheProgram.Find<Panel>(form, "productionUIDPanel").Visible);
                }
                finally
                {
                    form.Close();
                }
            }
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelviDor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelviDor.Tests
{
    /// <summary>
    /// Every test class shares settings.cfg, TCP port 50091 and the simulated tty lines. Test
    /// parallelization is disabled for the whole assembly for that reason.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void TheMainWindowOpensScanningAndShowsTheSystemTab()
        {
            MainPanel form = TheProgram.Start();

            Assert.Equal("Lock configuration", form.Text);
            Assert.Equal(new Size(1024, 680), form.Size);
            Label scanning = TheProgram.Find<Label>(form, "scanningLabel");
            Assert.True(scanning.Visible);
            Assert.Equal("Scanning for devices...", scanning.Text);
            TabControl tabs = TheProgram.Find<TabControl>(form, "tabDeviceConfig");
            // No device tab exists while scanning. The Settings button then adds the System tab as
            // the only page and hides the scanning label.
            Assert.Empty(tabs.TabPages);

            TheProgram.Find<Button>(form, "SettingsButton").PerformClick();
            Assert.Equal("tabSystemConfig", Assert.Single(tabs.TabPages.Cast<TabPage>()).Name);
            Assert.Equal("System", tabs.TabPages[0].Text);
            Assert.False(scanning.Visible);

            TheProgram.Find<Button>(form, "ExitButton").PerformClick();
            // The Exit button has to dispose the form, not just hide it.
            Assert.True(form.IsDisposed);
        }
    }
}

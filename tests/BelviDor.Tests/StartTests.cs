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
    public class StartTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void TheMainWindowOpensScanningAndShowsTheSystemTab()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            MainPanel form = new MainPanel();
            form.Show();
            Application.DoEvents();

            Assert.Equal("Lock configuration", form.Text);
            Assert.Equal(new Size(1024, 680), form.Size);
            Label scanning = Find<Label>(form, "scanningLabel");
            Assert.True(scanning.Visible);
            Assert.Equal("Scanning for devices...", scanning.Text);
            TabControl tabs = Find<TabControl>(form, "tabDeviceConfig");
            Assert.Empty(tabs.TabPages);

            Find<Button>(form, "SettingsButton").PerformClick();
            Assert.Equal("tabSystemConfig", Assert.Single(tabs.TabPages.Cast<TabPage>()).Name);
            Assert.Equal("System", tabs.TabPages[0].Text);
            Assert.False(scanning.Visible);

            Find<Button>(form, "ExitButton").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}

using System;
using System.Threading;
using System.Windows.Forms;

namespace BelviDor.Tests
{
    /// <summary>
    /// Starts the program's main window as Main does, in the folder that holds resources/.
    /// </summary>
    static class TheProgram
    {
        public static MainPanel Start()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            MainPanel form = new MainPanel();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs the message loop until the condition holds, at most seconds long.
        /// </summary>
        public static bool Wait(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }
    }
}

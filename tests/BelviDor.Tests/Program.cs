using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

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
            // Mono's file dialogs fall back to the desktop folder when the last folder they used has
            // gone, and refuse to save while that folder does not exist.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            MainPanel form = new MainPanel();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// A control of the form by its field name, also where its tab page is not shown.
        /// </summary>
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)typeof(MainPanel).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Raises a control's event as the control does, through its protected On method.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Closes every message box the program shows while it lives, and keeps their texts.
        /// </summary>
        public class MessageBoxes : IDisposable
        {
            public readonly List<string> Shown = new List<string>();
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

            public MessageBoxes()
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Chooses the device on port (ttyUSBn) once its button shows.
        /// </summary>
        public static void Choose(MainPanel form, string port)
        {
            Button button = null;
            Assert.True(Wait(() => (button = Enumerable.Range(1, 10).Select(i => Find<Button>(form, "ButtonValtabex" + i)).FirstOrDefault(b => b.Visible && b.Text.EndsWith("(" + port + ")"))) != null, 5));
            button.PerformClick();
        }

        /// <summary>
        /// Starts the program and chooses the device on port.
        /// </summary>
        public static MainPanel StartAndChoose(string port)
        {
            MainPanel form = Start();
            Choose(form, port);
            return form;
        }

        /// <summary>
        /// Sets a control of the form as a user would: a combo's item, a box's number.
        /// </summary>
        public static void Set(Form form, string name, int value)
        {
            Control control = Find<Control>(form, name);
            if (control is ComboBox)
            {
                ((ComboBox)control).SelectedIndex = value;
            }
            else
            {
                if (control is NumericUpDown)
                {
                    ((NumericUpDown)control).Value = value;
                }
                control.Text = value.ToString();
            }
        }

        /// <summary>
        /// Accepts the file dialogs shown while it lives with the given file, trying again until the
        /// dialog has gone.
        /// </summary>
        public static System.Windows.Forms.Timer AcceptFileDialog(string path)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dialog != null)
                {
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    ((Button)dialog.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            return timer;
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

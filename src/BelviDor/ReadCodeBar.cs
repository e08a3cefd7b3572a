using System.Drawing;
using System.Windows.Forms;

namespace BelviDor
{
    /// <summary>
    /// The window that reads a production file's name from a barcode: a scanner (or the user)
    /// types it into the box, and Enter accepts it.
    /// </summary>
    public class ReadCodeBar : Form
    {
        readonly TextBox entry = new TextBox();

        public ReadCodeBar()
        {
            Text = LanguageManager.GetText("butt_LoadProductionFileFromBarcode");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(300, 42);
            entry.SetBounds(10, 10, 280, 22);
            entry.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.Add(entry);
        }

        /// <summary>
        /// The barcode read.
        /// </summary>
        public string Code
        {
            get { return entry.Text.Trim(); }
        }
    }
}

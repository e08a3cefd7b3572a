using System.Windows.Forms;

namespace BelviDor
{
    /// <summary>
    /// The window that reads a production file's name from a barcode.
    /// </summary>
    public class ReadCodeBar : Form
    {
    }
}

/*
 * Shows a caller's title and text in a modal box. The Close button's OK result ends ShowDialog,
 * after which ShowDebugMessageBox disposes the form.
 */
using System.Windows.Forms;

namespace DalroTix
{
    public partial class DebugMessageBox : Form
    {
        public DebugMessageBox()
        {
            InitializeComponent();
        }

        public static void ShowDebugMessageBox(string title, string content)
        {
            DebugMessageBox msgBox = new DebugMessageBox();

            msgBox.Text = title;
            msgBox.richTextBox.Clear();
            msgBox.richTextBox.AppendText(content);
            msgBox.ShowDialog();
            msgBox.Dispose();
        }
    }
}

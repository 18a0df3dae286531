/*
 * Asks for a position name: OK or Enter closes the dialog with DialogResult.OK only when the text
 * box holds text, otherwise a message is shown and the dialog stays open. Callers read
 * positionName_textBox afterwards.
 */
using System;
using System.Windows.Forms;

namespace DalroTix
{
    public partial class SetPositionNameForm : Form
    {
        public SetPositionNameForm()
        {
            InitializeComponent();

            Utilities.SetFormMessages(this);
        }

        /// <summary>
        /// Enter confirms the dialog as the OK button does, with its empty-name check.
        /// </summary>
        private void positionName_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                setPositionNameOK_button_Click(sender, e);
            }
        }

        private void setPositionNameOK_button_Click(object sender, EventArgs e)
        {
            // Only the length is checked, so a name made only of spaces is accepted.
            if (positionName_textBox.Text.Length < 1)
            {
                MessageBox.Show(Utilities.messages.getMessage("errorOnParameterPositionName"), 
                    "PyroCreator 4D Message");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

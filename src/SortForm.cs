/*
 * Apply Sort enables or disables the four field check boxes together, but only on change, so they
 * start enabled; callers read the public boxes after Apply or Cancel closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace DalroTix
{
    public partial class SortForm : Form
    {
        public SortForm()
        {
            InitializeComponent();

            Utilities.SetFormMessages(this);
        }

        private void applySort_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            fieldName_checkBox.Enabled = applySort_checkBox.Checked;
            fieldType_checkBox.Enabled = applySort_checkBox.Checked;
            fieldCaliber_checkBox.Enabled = applySort_checkBox.Checked;
            fieldDuration_checkBox.Enabled = applySort_checkBox.Checked;
        }
    }
}

/*
 * Apply closes the dialog with DialogResult.OK only when measure_textBox holds a positive decimal
 * number; otherwise a message appears and the dialog stays open for correction.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace DalroTix
{
    public partial class SetStageSizeByMeasureForm : Form
    {
        public SetStageSizeByMeasureForm()
        {
            InitializeComponent();

            Utilities.SetFormMessages(this);
        }

        private void stageSizeApply_button_Click(object sender, EventArgs e)
        {
            bool isWrong = false;

            // A new NumberFormatInfo is culture-independent, so '.' is the decimal separator
            // whatever the system culture.
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.CurrencyDecimalSeparator = ".";

            if (measure_textBox.Text.Length == 0)
            {
                isWrong = true;
            }
            else if (float.TryParse(measure_textBox.Text, NumberStyles.AllowDecimalPoint, provider, out float m) == false)
            {
                // AllowDecimalPoint admits no sign or spaces, so "-1" or " 3" fail here; "0"
                // parses and is rejected by the next check.
                isWrong = true;
            }
            else if (m <= 0.0)
            {
                isWrong = true;
            }

            if (isWrong)
            {
                MessageBox.Show(Utilities.messages.getMessage("errorOnParameterStageSizeMeasure"), 
                    "PyroCreator 4D Message");
                return;
            }
            
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

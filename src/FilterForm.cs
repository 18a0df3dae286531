using System;
using System.Windows.Forms;

namespace DalroTix
{
	/// <summary>
	/// Filter settings of the effects catalogue: a range of first letters of the name, the shell
	/// type, and ranges of caliber and duration, each with its own check box.
	/// </summary>
	public partial class FilterForm : Form
	{
		public FilterForm()
		{
			InitializeComponent();

			// The name filter compares the first letter of the effect name with the two bounds.
			for (char c = 'A'; c <= 'Z'; c++)
			{
				nameFrom_comboBox.Items.Add(c.ToString());
				nameTo_comboBox.Items.Add(c.ToString());
			}

			Utilities.SetFormMessages(this);
		}
	}
}

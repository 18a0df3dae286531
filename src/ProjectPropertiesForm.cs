using System;
using System.Windows.Forms;

namespace DalroTix
{
	/// <summary>
	/// Project name, author and description, and the music, effect library and effect manager
	/// files. The caller fills the boxes, shows the dialog and reads them back on OK.
	/// </summary>
	public partial class ProjectPropertiesForm : Form
	{
		public ProjectPropertiesForm()
		{
			InitializeComponent();

			Utilities.SetFormMessages(this);
		}
	}
}

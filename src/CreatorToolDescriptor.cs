/*
 * Pairs a tool type with its toolbar button; both start unset.
 */
using System.Windows.Forms;

namespace DalroTix
{
	public class CreatorToolDescriptor
	{
		public TOOL_TYPE toolType;
		public ToolStripButton buttonItem;

		public CreatorToolDescriptor()
		{
			toolType = TOOL_TYPE.NONE;
			buttonItem = null;
		}
	}
}

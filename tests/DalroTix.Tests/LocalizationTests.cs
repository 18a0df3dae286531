/*
 * Checks that the message utilities set each menu item, toolbar button and form control's text by
 * looking up its Name in the global messages, which are loaded first. A name with no entry gets
 * "[unassigned]". Nested items and controls inside containers are reached as well as top-level
 * ones.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DalroTix.Tests
{
	public class LocalizationTests
	{
		[Fact]
		public void MenusToolbarsAndControlsTakeTheirTextsByNameFromTheMessageFile()
		{
			Gui.Run(() =>
			{
				Utilities.InitializeGlobalMessages();

				MenuStrip menu = new MenuStrip();
				ToolStripMenuItem file = NewMenuItem("fileToolStripMenuItem");
				ToolStripMenuItem open = NewMenuItem("openToolStripMenuItem");
				// This item has no message entry, so it shows the fallback text while its sibling
				// still gets its own text.
				ToolStripMenuItem lacking = NewMenuItem("noSuchToolStripMenuItem");
				file.DropDownItems.Add(open);
				file.DropDownItems.Add(lacking);
				menu.Items.Add(file);
				Utilities.SetMenuMessages(menu);
				Assert.Equal("File", file.Text);
				Assert.Equal("Open", open.Text);
				Assert.Equal("[unassigned]", lacking.Text);

				ToolStrip toolbar = new ToolStrip();
				ToolStripButton play = new ToolStripButton("x");
				play.Name = "play_toolStripButton";
				ToolStripButton lackingButton = new ToolStripButton("x");
				lackingButton.Name = "noSuch_toolStripButton";
				toolbar.Items.Add(play);
				toolbar.Items.Add(lackingButton);
				Utilities.SetToolbarMessages(toolbar);
				Assert.Equal("Play", play.Text);
				// The button's tooltip gets the same text as its label, and an unmatched button
				// gets the fallback as its tooltip.
				Assert.Equal("Play", play.ToolTipText);
				Assert.Equal("[unassigned]", lackingButton.ToolTipText);

				// Labels inside a group box are reached too.
				GroupBox group = new GroupBox();
				group.Name = "noSuch_groupBox";
				Label serial = new Label();
				serial.Name = "aboutSerialNumber_label";
				group.Controls.Add(serial);
				Form form = new Form();
				form.Controls.Add(group);
				// The group box's unmatched name gives it the fallback text, but its child label
				// is still looked up and set.
				Utilities.SetFormMessages(form);
				Assert.Equal("Serial Number", serial.Text);
				Assert.Equal("[unassigned]", group.Text);
			});
		}

		/// <summary>
		/// Each item starts with the text "x", so any text checked afterwards must have been set by
		/// the lookup.
		/// </summary>
		private static ToolStripMenuItem NewMenuItem(string name)
		{
			ToolStripMenuItem item = new ToolStripMenuItem("x");
			item.Name = name;
			return item;
		}
	}
}

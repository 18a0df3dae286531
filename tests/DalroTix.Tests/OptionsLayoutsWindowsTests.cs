/*
 * Drives the main window through its Options dialog, layout files, tool windows, split panels,
 * toolbars, Help and About. Event handlers are called by name through Gui, and each modal dialog
 * is answered by an action registered beforehand. Settings are checked on the player of the form
 * that applied them and again on a freshly started form. The settings file and the default layout
 * under APPDATA are read to show what was written. Each test builds its own MainForm inside
 * Gui.Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace DalroTix.Tests
{
	public class OptionsLayoutsWindowsTests
	{
		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches the whole control tree under parent and takes the first match. Indexing an
			// empty result throws, and a control of another type fails the cast, so either way a
			// wrong name fails the test.
			return (T)parent.Controls.Find(name, true)[0];
		}

		// The file name box is the dialog's one plain, editable combo box.
		private static ComboBox FileName(Form dialog)
		{
			// Only the dialog's direct children are searched. The exact type check leaves out
			// ComboBox subclasses, and First throws if no child matches.
			return dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
		}

		private static string SettingsFile()
		{
			// APPDATA is read on every call, so the path follows the environment of the running
			// test.
			return Environment.GetEnvironmentVariable("APPDATA") + "/ShowDirector/dalrotix.cfg";
		}

		[Fact]
		public void OptionsApplySavesTheSettingsPassesThemToThePlayerAndTheyComeBackAtTheNextStart()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				// The action is registered before the menu handler runs, because the Options
				// dialog is modal and the handler does not return until it closes.
				Gui.WhenModal(options =>
				{
					Control grid = Find<Control>(options, "options_vsdPropertyGrid");
					Find<TextBox>(grid, "WindForce").Text = "12";
					// Validating commits the typed wind force. The refusal test shows that an
					// invalid entry is undone at this step.
					options.ValidateChildren();
					Find<ComboBox>(grid, "SmokeEffect").SelectedIndex = 2;
					Find<ComboBox>(grid, "CoreLightEffect").SelectedIndex = 1;
					UltraTabStripControl tabs = Find<UltraTabStripControl>(options, "settings_ultraTabStripControl");
					// The SoundSettings tab is selected before the SoundEnabled box is looked up
					// in the grid.
					tabs.SelectedTab = tabs.Tabs["SoundSettings"];
					Find<CheckBox>(grid, "SoundEnabled").Checked = false;
					Gui.Click(options, "Apply");
				});
				Gui.Handler(form, "optionsToolStripMenuItem_Click");

				// The same checks run on the form that applied the options and on a new form,
				// showing the values were saved and read back when the form started.
				foreach (MainForm started in new[] { form, Gui.NewMainForm() })
				{
					object player = started.showPlayer;
					Assert.False(Gui.Field<bool>(player, "soundEnabled"));
					// The list indices 2 and 1 arrive in the player as 3 and 2, so the player's
					// effect numbers are one above the list index.
					Assert.Equal(3, Gui.Field<int>(player, "smokeEffect"));
					Assert.Equal(2, Gui.Field<int>(player, "coreLightEffect"));
					Assert.Equal(12, Gui.Field<int>(player, "windForce"));
				}
			});
		}

		[Fact]
		public void OptionsRefuseAWrongNumberAndCancelKeepsTheSettings()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				// The file is read before the dialog opens, so it can be compared afterwards to
				// show that Cancel wrote nothing.
				string saved = File.ReadAllText(SettingsFile());
				string shown = null;
				Gui.WhenModal(options =>
				{
					TextBox windForce = Find<TextBox>(options, "WindForce");
					windForce.Text = "strong";
					options.ValidateChildren();
					// After "strong" is validated, the box reads "5" again, so an invalid entry is
					// replaced by the previous value rather than kept.
					shown = windForce.Text;
					windForce.Text = "9";
					options.ValidateChildren();
					Gui.Click(options, "Cancel");
				});
				Gui.Handler(form, "optionsToolStripMenuItem_Click");
				// "9" was validated, yet after Cancel the player still has 5 and the file is
				// unchanged.
				Assert.Equal("5", shown);
				Assert.Equal(5, Gui.Field<int>(form.showPlayer, "windForce"));
				Assert.Equal(saved, File.ReadAllText(SettingsFile()));
			});
		}

		[Fact]
		public void SaveLayoutAndLoadLayoutRestoreTheToolWindowsToolbarsAndMenu()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				ToolStripContainer container = Gui.Field<ToolStripContainer>(form, "main_toolStripContainer");
				ToolStrip modelTools = Gui.Field<ToolStrip>(form, "modelTools_toolStrip");
				// The first pass sets up the state to save: the model list window at (300, 200),
				// and the model toolbar shown and docked in the left panel.
				Gui.Handler(form, "modelListWindowToolStripMenuItem_Click");
				form.modelListForm.Location = new System.Drawing.Point(300, 200);
				Gui.Handler(form, "modelToolsToolStripMenuItem_Click");
				// Adding the strip to a panel's controls moves it out of its previous parent.
				container.LeftToolStripPanel.Controls.Add(modelTools);
				string filename = Path.Combine(Gui.NewFolder(), "mine.clayout");
				Gui.AnswerFileDialog(filename);
				Gui.Handler(form, "saveLayoutToolStripMenuItem_Click");

				// The second pass calls the same handlers again and moves the window and the
				// toolbar, so loading must bring back the saved position, visibility and panel.
				Gui.Handler(form, "modelListWindowToolStripMenuItem_Click");
				form.modelListForm.Location = new System.Drawing.Point(10, 10);
				Gui.Handler(form, "modelToolsToolStripMenuItem_Click");
				container.TopToolStripPanel.Controls.Add(modelTools);

				Gui.AnswerFileDialog(filename);
				Gui.Handler(form, "loadLayoutToolStripMenuItem_Click");
				Assert.True(form.modelListForm.Visible);
				Assert.Equal(new System.Drawing.Point(300, 200), form.modelListForm.Location);
				Assert.True(modelTools.Visible);
				Assert.Same(container.LeftToolStripPanel, modelTools.Parent);
				// The main menu strip is also expected in the top panel after loading.
				Assert.Same(container.TopToolStripPanel, Gui.Field<MenuStrip>(form, "mainMenu_menuStrip").Parent);
			});
		}

		[Fact]
		public void LoadLayoutOfAFileThatDoesNotExistIsRefusedAndChangesNothing()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				List<string> shown = new List<string>();
				Gui.WhenModal(dialog =>
				{
					Gui.WaitForListing(dialog);
					FileName(dialog).Text = Path.Combine(Gui.NewFolder(), "missing.clayout");
					// This nested answer closes the message box raised by Open and then cancels
					// the file dialog, ending both modal loops so the menu handler returns.
					Gui.WhenModal(box =>
					{
						shown.Add(Gui.Field<string>(box, "msgbox_text"));
						Gui.Click(box, "OK");
						Gui.Click(dialog, "Cancel");
					});
					Gui.Click(dialog, "Open");
				});
				Gui.Handler(form, "loadLayoutToolStripMenuItem_Click");
				// Single throws unless exactly one message was shown.
				Assert.Contains("does not exist", shown.Single());
				// The toolbars keep a new form's state, general shown and model hidden, so the
				// refused load changed nothing.
				Assert.True(Gui.Field<ToolStrip>(form, "generalTools_toolStrip").Visible);
				Assert.False(Gui.Field<ToolStrip>(form, "modelTools_toolStrip").Visible);
			});
		}

		[Fact]
		public void TheFirstStartWritesTheDefaultLayoutAndSaveLayoutAsDefaultIsLoadedAtTheNextStart()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				string defaultLayout = Environment.GetEnvironmentVariable("APPDATA") + "/ShowDirector/dalrotix.layout";
				// After this call the default layout file must exist and the general toolbar must
				// be shown.
				Gui.Call(form, "LoadDefaultLayout");
				Assert.True(File.Exists(defaultLayout));
				Assert.True(Gui.Field<ToolStrip>(form, "generalTools_toolStrip").Visible);

				// The general toolbar is hidden before saving as default, so the next form is
				// expected to start with it hidden.
				Gui.Handler(form, "generalToolsToolStripMenuItem_Click");
				Gui.Handler(form, "saveLayoutAsDefaultToolStripMenuItem_Click");
				MainForm next = Gui.NewMainForm();
				Gui.Call(next, "LoadDefaultLayout");
				ToolStrip generalTools = Gui.Field<ToolStrip>(next, "generalTools_toolStrip");
				Assert.False(generalTools.Visible);
				// The View menu follows the restored toolbar, so one click shows it again.
				Gui.Field<ToolStripMenuItem>(next, "generalToolsToolStripMenuItem").PerformClick();
				Assert.True(generalTools.Visible);
			});
		}

		[Fact]
		public void WindowMenuShowsAndWindowToolbarHidesEachToolWindow()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				// Each entry holds the View menu item that shows a tool window, the toolbar button
				// that hides it, and the window itself.
				var windows = new[]
				{
					Tuple.Create("effectsLibraryWindowToolStripMenuItem", "bringEffectsFormToFront_toolStripButton", (Form)form.effectsForm),
					Tuple.Create("cueEffectsWindowToolStripMenuItem", "bringCueEffectsFormToFront_toolStripButton", (Form)form.cueEffectsForm),
					Tuple.Create("modelListWindowToolStripMenuItem", "bringModelListFormToFront_toolStripButton", (Form)form.modelListForm),
					Tuple.Create("cueListWindowToolStripMenuItem", "bringCueListFormToFront_toolStripButton", (Form)form.cueListForm)
				};
				foreach (var window in windows)
				{
					ToolStripMenuItem menuItem = Gui.Field<ToolStripMenuItem>(form, window.Item1);
					Gui.Handler(form, window.Item1 + "_Click");
					Assert.True(window.Item3.Visible && menuItem.Checked, window.Item1);
					Gui.Handler(form, window.Item2 + "_Click");
					Assert.False(window.Item3.Visible || menuItem.Checked, window.Item2);
					// The user's close hides the window and clears its menu check; the window stays.
					Gui.Handler(form, window.Item1 + "_Click");
					// Closing the window is expected only to hide it, so it can be shown again by
					// the handler that follows.
					window.Item3.Close();
					Assert.False(window.Item3.Visible || menuItem.Checked || window.Item3.IsDisposed, window.Item1);
					Gui.Handler(form, window.Item1 + "_Click");
				}

				// With every tool window shown, the application's exit goes through and closes them.
				System.ComponentModel.CancelEventArgs exit = new System.ComponentModel.CancelEventArgs();
				// Application.Exit with CancelEventArgs closes the open forms and sets Cancel if
				// any of them refuses. False here means no tool window blocks the exit.
				Application.Exit(exit);
				Assert.False(exit.Cancel);
				// Unlike the user's close, which only hides, the exit disposes every tool window.
				Assert.All(windows, window => Assert.True(window.Item3.IsDisposed, window.Item1));
			});
		}

		[Fact]
		public void PanelsAreShownFromTheMenuAndRestoreButtonsAndHiddenByTheirCloseIcons()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				// The click point is 10 pixels in from the right edge and 8 down, taken from the
				// waveform panel's width. For a width of 800 it is x = 790, and it is used for all
				// three panels.
				int width = Gui.Field<SplitterPanel>(form, "waveformPanel").ClientSize.Width;
				MouseEventArgs closeIcon = new MouseEventArgs(MouseButtons.Left, 1, width - 10, 8, 0);
				// Each entry holds a split container, its View menu item, its restore button, and
				// the MouseDown handler of its second panel.
				var panels = new[]
				{
					Tuple.Create("splitContainer3", "storyboardPanelToolStripMenuItem", "button_restoreStoryboardPanel", "splitContainer3_Panel2_MouseDown"),
					Tuple.Create("splitContainer1", "cuesPanelToolStripMenuItem", "button_restoreCuesPanel", "splitContainer1_Panel2_MouseDown"),
					Tuple.Create("splitContainer2", "waveformPanelToolStripMenuItem", "button_restoreWaveformPanel", "splitContainer2_Panel2_MouseDown")
				};
				foreach (var panel in panels)
				{
					SplitContainer split = Gui.Field<SplitContainer>(form, panel.Item1);
					ToolStripMenuItem menuItem = Gui.Field<ToolStripMenuItem>(form, panel.Item2);
					Button restore = Gui.Field<Button>(form, panel.Item3);
					// A panel may start collapsed, so it is first shown from the menu. The check
					// that follows then holds either way.
					if (split.Panel2Collapsed)
					{
						menuItem.PerformClick();
					}
					Assert.True(!split.Panel2Collapsed && menuItem.Checked && !restore.Visible, panel.Item2);
					// A mouse-down at the icon point collapses the second panel, clears the menu
					// check and shows the restore button.
					Gui.Call(form, panel.Item4, null, closeIcon);
					Assert.True(split.Panel2Collapsed && !menuItem.Checked && restore.Visible, panel.Item4);
					restore.PerformClick();
					Assert.True(!split.Panel2Collapsed && menuItem.Checked && !restore.Visible, panel.Item3);
				}
			});
		}

		[Fact]
		public void ToolbarsAreShownFromTheViewMenuAndHiddenFromTheirHideMenu()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				ToolStrip cameraTools = Gui.Field<ToolStrip>(form, "cameraTools_toolStrip");
				ToolStripMenuItem menuItem = Gui.Field<ToolStripMenuItem>(form, "cameraToolsToolStripMenuItem");
				// The camera toolbar starts hidden, with its View item unchecked.
				Assert.False(cameraTools.Visible || menuItem.Checked);
				menuItem.PerformClick();
				Assert.True(cameraTools.Visible && menuItem.Checked);
				// Single throws unless the toolbar's context menu has exactly one item with the
				// text "Hide".
				cameraTools.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Hide").PerformClick();
				Assert.False(cameraTools.Visible || menuItem.Checked);
			});
		}

		[Fact]
		public void HelpOpensTheHelpAddressInTheBrowser()
		{
			Gui.Run(() =>
			{
				// The stubs folder, five levels above the base directory, is put first on PATH.
				// The test expects the browser program found there to write the address it was
				// given to iexplore.log in APPDATA.
				string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
				Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
				string log = Path.Combine(Environment.GetEnvironmentVariable("APPDATA"), "iexplore.log");
				MainForm form = Gui.NewMainForm();
				Gui.Field<ToolStripMenuItem>(form, "dalroTixHelpToolStripMenuItem").PerformClick();
				// Polls up to 100 times at 50 ms each, about five seconds, because the log appears
				// only after the launched program has run.
				for (int i = 0; i < 100 && !File.Exists(log); i++)
				{
					Thread.Sleep(50);
				}
				Assert.Equal("http://www.showvendor.example/help.html", File.ReadAllText(log).Trim());
			});
		}

		[Fact]
		public void AboutShowsTheVersionAndWhatTheLicenceCheckReports()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				// Values read inside the dialog action are kept in locals so they can be asserted
				// after the modal dialog has closed.
				string version = null, serial = null, installation = null;
				Gui.WhenModal(about =>
				{
					version = Find<Label>(about, "version_label").Text;
					serial = Find<TextBox>(about, "serialNumber_textBox").Text;
					installation = Find<TextBox>(about, "installationID_textBox").Text;
					Gui.Click(about, "Close");
				});
				Gui.Handler(form, "aboutToolStripMenuItem_Click");
				Assert.Equal("(8.2.5)", version);
				Assert.Equal("", serial);
				// The installation ID box holds the disk serial number as text, while the serial
				// number box is empty.
				Assert.Equal(VSDSupport.General.GetHDSerialNumber().ToString(), installation);
			});
		}
	}
}

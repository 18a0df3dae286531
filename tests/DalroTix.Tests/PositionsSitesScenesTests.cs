/*
 * Builds a main window with named sites, then drives each tool as a user would. A handler selects
 * the tool, the answer to any modal dialog is registered with Gui.WhenModal, and a click or drag
 * in the viewer runs the tool. Viewer points are screen points projected from ground coordinates.
 * Results are read back from the project's environment and script, the player and the form's
 * fields. Dialog answers are registered before the click or handler that opens the dialog, because
 * the modal loop runs inside that call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
	/// <summary>
	/// Positions (Positions toolbar, Project > Positions), sites (Models menu, model toolbar, Model
	/// List window, POS files) and scenes (Scenes menu, scene toolbar), each from its own handler.
	/// The viewer is driven with mouse events at the screen points of ground points, as the
	/// renderer stand-in projects them.
	/// </summary>
	public class PositionsSitesScenesTests
	{
		/// <summary>
		/// The main window with a project holding these sites, as importing them leaves it; the
		/// current site is the first.
		/// </summary>
		private static MainForm NewFormWithSites(params string[] names)
		{
			// Each form starts from Gui.NewMainForm; the named sites are added to its project in
			// the order given.
			MainForm form = Gui.NewMainForm();
			foreach (string name in names)
			{
				form.project.Environment.AddModel(name);
			}
			// Snapshots are rebuilt from the project before the player's sites are updated. Later
			// tests count modelsSnapshots against the number of sites.
			form.modelsSnapshots = form.UpdateModelsSnapshots(form.project);
			form.UpdatePlayerSites();
			return form;
		}

		private static Point Ground(MainForm form, float x, float z)
		{
			Point point = new Point();
			// The assertion stops the test when the point cannot be projected, so a default (0, 0)
			// point is never clicked.
			Assert.True(form.showPlayer.ProjectVertexOnScreen(x, 0, z, ref point));
			return point;
		}

		private static void Mouse(MainForm form, string what, Point point)
		{
			// The handler name is built from what: "Down", "Move" and "Up" reach the viewer
			// panel's three mouse handlers. The sender is null, with the left button and one
			// click.
			Gui.Call(form, "splitContainer3_Panel1_Mouse" + what, null, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
		}

		private static void ClickViewer(MainForm form, Point point)
		{
			// A click is a down and an up at the same point with no move between them.
			Mouse(form, "Down", point);
			Mouse(form, "Up", point);
		}

		/// <summary>
		/// A drag has one move straight to the end point, so the tool sees the whole offset in a
		/// single step.
		/// </summary>
		private static void DragViewer(MainForm form, Point from, Point to)
		{
			Mouse(form, "Down", from);
			Mouse(form, "Move", to);
			Mouse(form, "Up", to);
		}

		private static void Key(MainForm form, string handler, Keys keys)
		{
			Gui.Call(form, handler, null, new KeyEventArgs(keys));
		}

		/// <summary>
		/// Only registers the answer. The name dialog opens on the next viewer click, so this is
		/// called before that click.
		/// </summary>
		private static void AnswerPositionName(string name)
		{
			Gui.WhenModal(dialog =>
			{
				((SetPositionNameForm)dialog).positionName_textBox.Text = name;
				Gui.Click(dialog, "OK");
			});
		}

		private static VisualModelPositionCollection Positions(MainForm form, int site)
		{
			// Positions of the site at the given index in the project's environment.
			return form.project.Environment.get_Models(site).PositionCollection;
		}

		/// <summary>
		/// Two positions on the current site, made with the create tool at x = -100 and x = 100
		/// (z = 200), named "Left" and "Right".
		/// </summary>
		private static void CreateTwoPositions(MainForm form)
		{
			// The tool is selected once and stays active, because the second click creates another
			// position without choosing the tool again.
			Gui.Handler(form, "createPosition_toolStripButton_Click");
			AnswerPositionName("Left");
			ClickViewer(form, Ground(form, -100, 200));
			AnswerPositionName("Right");
			ClickViewer(form, Ground(form, 100, 200));
		}

		private static void SelectAllPositions(MainForm form)
		{
			Gui.Handler(form, "positionSelection_toolStripButton_Click");
			// The band from (-300, 100) to (300, 300) encloses both created positions, at x = -100
			// and 100 with z = 200.
			DragViewer(form, Ground(form, -300, 100), Ground(form, 300, 300));
		}

		private static string SiteNames(MainForm form)
		{
			List<string> names = new List<string>();
			for (int i = 0; i < form.project.Environment.ModelCount; i++)
			{
				names.Add(form.project.Environment.get_Models(i).Name);
			}
			// Joined with commas and no spaces, for example "Harbour,Lake".
			return string.Join(",", names);
		}

		// Positions

		[Fact]
		public void CreatePositionPlacesNamedPositionsAtTheClickedPointsOfTheCurrentSite()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour", "Castle");
				// Switching to site 1 makes Castle current, so the test shows that new positions
				// go to the current site and not to site 0.
				form.showPlayer.SwitchSite(1);
				// The Project > Positions item starts the same create tool as the toolbar button.
				Gui.Handler(form, "addNewToolStripMenuItem_Click");
				Point first = Ground(form, -100, 200);
				Point second = Ground(form, 100, 300);
				AnswerPositionName("Left");
				ClickViewer(form, first);
				string offered = null;
				Gui.WhenModal(dialog =>
				{
					// The second dialog is accepted with the name it offers, which is captured
					// here to show the default "P1".
					offered = ((SetPositionNameForm)dialog).positionName_textBox.Text;
					Gui.Click(dialog, "OK");
				});
				ClickViewer(form, second);

				VisualModelPositionCollection positions = Positions(form, 1);
				// Site 0 stays empty and both positions go to Castle.
				Assert.Equal(0, Positions(form, 0).PositionCount);
				Assert.Equal(2, positions.PositionCount);
				Assert.Equal("P1", offered);
				VisualModelPosition left = positions.get_Positions(0);
				VisualModelPosition p1 = positions.get_Positions(1);
				Assert.Equal("Left", left.Name);
				Assert.Equal("P1", p1.Name);
				// Each lies on the ground point picked under its click.
				SilhouetteSample a = form.showPlayer.GetSilhouetteSample(first.X, first.Y);
				SilhouetteSample b = form.showPlayer.GetSilhouetteSample(second.X, second.Y);
				// Each position takes x and z from the sample picked under its click, and its
				// height is 0.
				Assert.Equal(new float[] { a.x, 0, a.z }, new float[] { left.X, left.Y, left.Z });
				Assert.Equal(new float[] { b.x, 0, b.z }, new float[] { p1.X, p1.Y, p1.Z });
				// The picks land within 10 of the aimed x = -100 and within 30 of the aimed z =
				// 300.
				Assert.InRange(left.X, -110, -90);
				Assert.InRange(p1.Z, 270, 330);
				// A new position's Y axis points straight up, so Y_y is 1.
				Assert.Equal(1, p1.Y_y);
			});
		}

		[Fact]
		public void AnEmptyPositionNameIsRefusedAndCancelLeavesNoPosition()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour");
				Gui.Handler(form, "createPosition_toolStripButton_Click");
				List<string> shown = new List<string>();
				bool stayedOpen = false;
				Form nameDialog = null;
				Gui.WhenModal(dialog =>
				{
					nameDialog = dialog;
					TextBox name = ((SetPositionNameForm)dialog).positionName_textBox;
					name.Text = "";
					// The message box answer is registered before each attempt, so the refusal is
					// answered and its text recorded.
					Gui.AnswerMessageBox("OK", shown);
					Gui.Click(dialog, "OK");
					// Enter in the name box checks the name as OK does.
					Gui.AnswerMessageBox("OK", shown);
					Gui.Call(dialog, "positionName_textBox_KeyDown", name, new KeyEventArgs(Keys.Enter));
					// Read after both refusals, while the dialog is still open.
					stayedOpen = dialog.Visible;
					Gui.Click(dialog, "Cancel");
				});
				// This click opens the name dialog. It is cancelled, so no position is added.
				ClickViewer(form, Ground(form, 0, 200));
				// The dialog owned the message box: disposed once closed, it leaves the collector
				// nothing to finalize.
				Assert.True(nameDialog.IsDisposed);
				GC.Collect();
				GC.WaitForPendingFinalizers();

				// OK and Enter each produced the same refusal message.
				Assert.Equal(new[] { "Please insert a position name.", "Please insert a position name." }, shown);
				Assert.True(stayedOpen);
				Assert.Equal(0, Positions(form, 0).PositionCount);
			});
		}

		[Fact]
		public void RenamePositionRenamesTheClickedPosition()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour");
				CreateTwoPositions(form);
				Gui.Handler(form, "renameToolStripMenuItem_Click");
				string offered = null;
				Gui.WhenModal(dialog =>
				{
					// The dialog offers the current name of the clicked position.
					offered = ((SetPositionNameForm)dialog).positionName_textBox.Text;
					((SetPositionNameForm)dialog).positionName_textBox.Text = "Tower";
					Gui.Click(dialog, "OK");
				});
				VisualModelPosition right = Positions(form, 0).get_Positions(1);
				// Clicking at Right's own ground coordinates picks Right rather than Left.
				ClickViewer(form, Ground(form, right.X, right.Z));

				Assert.Equal("Right", offered);
				Assert.Equal("Left", Positions(form, 0).get_Positions(0).Name);
				Assert.Equal("Tower", right.Name);
			});
		}

		[Fact]
		public void RubberBandSelectsThePositionsInsideAndCtrlTogglesThem()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour");
				CreateTwoPositions(form);
				VisualModelPosition left = Positions(form, 0).get_Positions(0);
				VisualModelPosition right = Positions(form, 0).get_Positions(1);

				Gui.Handler(form, "positionSelection_toolStripButton_Click");
				// A band over x from -150 to -50 and z from 150 to 250 encloses only Left, at
				// (-100, 200).
				DragViewer(form, Ground(form, -150, 150), Ground(form, -50, 250));
				Assert.True(left.IsSelected);
				Assert.False(right.IsSelected);

				// Ctrl is held through the next drag and released after it. The band covers both
				// positions and toggles each: Left is turned off and Right on.
				Key(form, "MainForm_KeyDown", Keys.ControlKey | Keys.Control);
				DragViewer(form, Ground(form, -300, 100), Ground(form, 300, 300));
				Key(form, "MainForm_KeyUp", Keys.ControlKey);
				Assert.False(left.IsSelected);
				Assert.True(right.IsSelected);

				// Without Ctrl the band replaces the selection, so both positions end up selected.
				DragViewer(form, Ground(form, -300, 100), Ground(form, 300, 300));
				Assert.True(left.IsSelected);
				Assert.True(right.IsSelected);
			});
		}

		[Fact]
		public void RemovePositionsByTheToolAndByTheDeleteKey()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour");
				CreateTwoPositions(form);
				Gui.Handler(form, "positionSelection_toolStripButton_Click");
				// A band over x from 50 to 150 selects only Right, at (100, 200).
				DragViewer(form, Ground(form, 50, 150), Ground(form, 150, 250));
				List<string> shown = new List<string>();

				Gui.AnswerMessageBox("No", shown);
				// Answering "No" keeps both positions. The "Yes" that follows, given through the
				// menu item, removes only the selected Right.
				Gui.Handler(form, "removePosition_toolStripButton_Click");
				Assert.Equal(2, Positions(form, 0).PositionCount);
				Gui.AnswerMessageBox("Yes", shown);
				Gui.Handler(form, "deleteToolStripMenuItem_Click");
				Assert.Equal("Left", Positions(form, 0).get_Positions(0).Name);
				Assert.Equal(1, Positions(form, 0).PositionCount);

				SelectAllPositions(form);
				Gui.AnswerMessageBox("Yes", shown);
				Key(form, "MainForm_KeyDown", Keys.Delete);
				Assert.Equal(0, Positions(form, 0).PositionCount);
				// There were three confirmations: the "No", the "Yes" and the Delete key.
				Assert.Equal(3, shown.Count);
				Assert.All(shown, text => Assert.Equal("Delete the selected positions?", text));
			});
		}

		[Fact]
		public void TheDeleteKeyDeletesSelectedCuesBeforeSelectedPositions()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour");
				CreateTwoPositions(form);
				SelectAllPositions(form);
				// InsertCue returns the new cue, which is selected directly. The script then holds
				// its first cue plus this one; the delete removes this one and leaves 1.
				form.project.Script.InsertCue(1000).IsSelected = true;
				List<string> shown = new List<string>();
				Gui.AnswerMessageBox("Yes", shown);
				Key(form, "MainForm_KeyDown", Keys.Delete);

				// Only the cue question is asked and both positions remain, so one Delete press
				// acts on the cues alone while any cue is selected.
				Assert.Equal(new[] { "Delete the selected cues?" }, shown);
				Assert.Equal(1, form.project.Script.CueCount);
				Assert.Equal(2, Positions(form, 0).PositionCount);
			});
		}

		[Fact]
		public void MoveAndRotateChangeOnlyTheSelectedPositions()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour");
				CreateTwoPositions(form);
				Gui.Handler(form, "positionSelection_toolStripButton_Click");
				DragViewer(form, Ground(form, 50, 150), Ground(form, 150, 250));
				VisualModelPosition left = Positions(form, 0).get_Positions(0);
				VisualModelPosition right = Positions(form, 0).get_Positions(1);
				float leftX = left.X;
				float rightX = right.X;
				float rightZ = right.Z;

				// The arrows stand at the centre of the selection, drawn on the timer's frame.
				Gui.Handler(form, "movePositionsToolStripMenuItem_Click");
				Gui.Handler(form, "timer_Tick");
				// The arrow length is read after the timer's frame. Aiming at half of it along +X
				// from Right hits the X arrow.
				float size = Gui.Field<float>(form, "movePositions_vectorSize");
				Point onXArrow = Ground(form, right.X + size / 2, right.Z);
				DragViewer(form, onXArrow, new Point(onXArrow.X + 100, onXArrow.Y));
				// A 100-pixel drag moves Right about 1 unit along X, between 0.9 and 1.1. Left's X
				// and Right's Z do not change.
				Assert.InRange(right.X - rightX, 0.9f, 1.1f);
				Assert.Equal(leftX, left.X);
				Assert.Equal(rightZ, right.Z);

				Gui.Handler(form, "rotatePositionsToolStripMenuItem_Click");
				Gui.Handler(form, "timer_Tick");
				Point onYArrow = new Point();
				// The Y arrow is grabbed at height size * 2 above Right.
				form.showPlayer.ProjectVertexOnScreen(right.X, size * 2, right.Z, ref onYArrow);
				DragViewer(form, onYArrow, new Point(onYArrow.X + 180, onYArrow.Y));
				// 180 pixels turn the axes 90 degrees about Y: X goes to +Z, Z (from -Z) to +X.
				Assert.Equal(0, right.X_x, 3);
				Assert.Equal(1, right.X_z, 3);
				Assert.Equal(1, right.Z_x, 3);
				Assert.Equal(1, right.Y_y, 3);
				// Left was not selected, so it keeps the default axes, with X_x = 1 and Z_z = -1.
				Assert.Equal(1, left.X_x);
				Assert.Equal(-1, left.Z_z);
			});
		}

		[Fact]
		public void UniformVectorsGiveEverySelectedPositionTheFirstOnesAxes()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour");
				CreateTwoPositions(form);
				Gui.Handler(form, "createPosition_toolStripButton_Click");
				AnswerPositionName("Third");
				ClickViewer(form, Ground(form, 0, 400));
				VisualModelPosition left = Positions(form, 0).get_Positions(0);
				VisualModelPosition right = Positions(form, 0).get_Positions(1);
				VisualModelPosition third = Positions(form, 0).get_Positions(2);
				// Left's X and Y axes are swapped so that copying them shows. Left is also the
				// first selected position.
				left.X_x = 0;
				left.X_y = 1;
				left.Y_x = 1;
				left.Y_y = 0;
				SelectAllPositions(form);
				// Third, at z = 400, lies outside the band's z range of 100 to 300.
				Assert.False(third.IsSelected);

				Gui.Handler(form, "uniformVectorsToolStripMenuItem_Click");

				// Right takes Left's axes: X (0,1,0), Y (1,0,0), Z (0,0,-1). Third keeps the
				// default.
				Assert.Equal(new float[] { 0, 1, 0, 1, 0, 0, 0, 0, -1 }, Axes(right));
				Assert.Equal(new float[] { 1, 0, 0, 0, 1, 0, 0, 0, -1 }, Axes(third));
			});
		}

		private static float[] Axes(VisualModelPosition p)
		{
			// The order is the X, Y and Z vectors, each given as x, y, z.
			return new float[] { p.X_x, p.X_y, p.X_z, p.Y_x, p.Y_y, p.Y_z, p.Z_x, p.Z_y, p.Z_z };
		}

		[Fact]
		public void StageSizeIsSetByMeasuringTwoPointsAndAZeroMeasureIsRefused()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour", "Castle");
				form.showPlayer.SwitchSite(1);
				// The first click picks one point. The second click opens the measure dialog, so
				// its answer is registered between the two clicks.
				Gui.Handler(form, "setStageSizeToolStripMenuItem_Click");
				Point first = Ground(form, -150, 200);
				Point second = Ground(form, 150, 200);
				ClickViewer(form, first);
				List<string> shown = new List<string>();
				bool stayedOpen = false;
				Gui.WhenModal(dialog =>
				{
					SetStageSizeByMeasureForm measure = (SetStageSizeByMeasureForm)dialog;
					// "0" is refused with a message and the dialog stays open. "12" is then
					// accepted.
					measure.measure_textBox.Text = "0";
					Gui.AnswerMessageBox("OK", shown);
					Gui.Click(dialog, "Apply");
					Gui.DisposeOwnedForms(dialog);
					stayedOpen = dialog.Visible;
					measure.measure_textBox.Text = "12";
					Gui.Click(dialog, "Apply");
				});
				ClickViewer(form, second);

				SilhouetteSample a = form.showPlayer.GetSilhouetteSample(first.X, first.Y);
				SilhouetteSample b = form.showPlayer.GetSilhouetteSample(second.X, second.Y);
				Assert.Equal(new[] { "The measure must be a number greater than zero." }, shown);
				Assert.True(stayedOpen);
				// StageSize = 12000 / |a.x - b.x|. With points aimed 300 apart that is about 12000
				// / 300 = 40, compared to two decimals. Site 0 keeps 100.
				Assert.Equal(12000 / Math.Abs(a.x - b.x), form.project.Environment.get_Models(1).StageSize, 2);
				Assert.Equal(100, form.project.Environment.get_Models(0).StageSize);
			});
		}

		[Fact]
		public void ShowHideTogglesReachThePositionsAndTheSkyAndTerrain()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour");
				CreateTwoPositions(form);
				Gui.Handler(form, "showHidePositions_toolStripButton_Click");
				Gui.Handler(form, "showHidePositionNames_toolStripButton_Click");
				Gui.Handler(form, "toggleSkyAndTerrain_toolStripButton_Click");
				// The three toggles take effect on the timer's frame, so one tick runs before they
				// are checked.
				Gui.Handler(form, "timer_Tick");

				foreach (VisualModelPosition position in Positions(form, 0).Positions)
				{
					Assert.False(position.IsVisible);
					Assert.False(position.IsNameVisible);
				}
				// One click leaves the sky and terrain button unchecked, so it starts checked.
				Assert.False(Gui.Field<ToolStripButton>(form, "toggleSkyAndTerrain_toolStripButton").Checked);

				// A second click on the names toggle shows the names again while the positions
				// stay hidden.
				Gui.Handler(form, "showHidePositionNames_toolStripButton_Click");
				Gui.Handler(form, "timer_Tick");
				Assert.True(Positions(form, 0).get_Positions(1).IsNameVisible);
				Assert.False(Positions(form, 0).get_Positions(1).IsVisible);
			});
		}

		// Sites

		[Fact]
		public void ExportPosFileWritesTheCheckedSites()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour", "Castle");
				// AddPosition returns the new position. Its X is set to 5 to check that it
				// survives the file.
				form.project.Environment.get_Models(1).PositionCollection.AddPosition("Tower").X = 5;
				string file = Path.Combine(Gui.NewFolder(), "sites.pos");
				Gui.WhenModal(dialog =>
				{
					ModelImportExportForm selection = (ModelImportExportForm)dialog;
					Assert.Equal("Model Exporter", selection.Text);
					// Castle is selected and Harbour unchecked. The file answer is registered
					// before Apply, which asks for the file.
					selection.modelList_checkedListBox.SelectedIndex = 1;
					selection.modelList_checkedListBox.SetItemChecked(0, false);
					Gui.AnswerFileDialog(file);
					selection.modelApply_button.PerformClick();
				});
				Gui.Handler(form, "exportPOSFileToolStripMenuItem_Click");

				VisualModelCollection written = new VisualModelCollection();
				written.ImportModels(file);
				// Only the checked site, Castle, is written.
				Assert.Equal(1, written.ModelCount);
				Assert.Equal("Castle", written.get_Models(0).Name);
				Assert.Equal(5, written.get_Models(0).PositionCollection.GetPosition("Tower").X);
			});
		}

		[Fact]
		public void ImportPosFileAddsTheCheckedSitesUnderUniqueNames()
		{
			Gui.Run(() =>
			{
				string file = Path.Combine(Gui.NewFolder(), "sites.pos");
				VisualModelCollection sites = new VisualModelCollection();
				sites.AddModel("Harbour").PositionCollection.AddPosition("Pier");
				sites.AddModel("Castle");
				sites.AddModel("Lake");
				sites.ExportModels(file);
				MainForm form = NewFormWithSites("Harbour");
				// The selection dialog opens only after the file is chosen, so its answer is
				// passed along with the file answer.
				Gui.AnswerFileDialog(file, () => Gui.WhenModal(dialog =>
				{
					ModelImportExportForm selection = (ModelImportExportForm)dialog;
					// Castle, at index 1, is unchecked, so Harbour and Lake are imported. The
					// project already has Harbour, so the imported one becomes "Harbour (2)".
					selection.modelList_checkedListBox.SetItemChecked(1, false);
					selection.modelApply_button.PerformClick();
				}));
				Gui.Handler(form, "importPOSFileToolStripMenuItem_Click");

				Assert.Equal("Harbour,Harbour (2),Lake", SiteNames(form));
				Assert.Equal("Pier", form.project.Environment.get_Models(1).PositionCollection.get_Positions(0).Name);
				Assert.Equal(3, form.modelsSnapshots.Length);
				// After the import the nesting flag is clear and the timer runs again.
				Assert.False(Gui.Field<bool>(form, "preventTimerNesting"));
				Assert.True(form.timer.Enabled);
			});
		}

		[Fact]
		public void ImportPosFileFromAZipAddsEverySiteOfItsProject()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				// The stage file goes into the zip, and its text is read back from the copy in the
				// destination folder.
				File.WriteAllText(Path.Combine(folder, "Lake.skp"), "stage");
				VisualCreatorProject exported = new VisualCreatorProject();
				exported.Environment.AddModel("Lake").StageFilename = Path.Combine(folder, "Lake.skp");
				exported.Environment.AddModel("Bridge");
				string zip = Path.Combine(folder, "show.zip");
				ZIPManager.ExportCreatorProject(zip, exported, Path.Combine(folder, "show.vsc"));
				string destination = Gui.NewFolder();
				MainForm form = NewFormWithSites("Harbour");
				// A zip asks for a destination folder after the file. Every site of its project is
				// added, without a selection dialog.
				Gui.AnswerFileDialog(zip, () => Gui.AnswerFolderDialog(destination));
				Gui.Handler(form, "importPOSFileToolStripMenuItem_Click");

				Assert.Equal("Harbour,Lake,Bridge", SiteNames(form));
				Assert.Equal("stage", File.ReadAllText(form.project.Environment.get_Models(1).StageFilename));
				Assert.Equal(3, form.modelsSnapshots.Length);
			});
		}

		[Fact]
		public void PosFilesWithNothingToImportOrExportSaySo()
		{
			Gui.Run(() =>
			{
				string file = Path.Combine(Gui.NewFolder(), "empty.pos");
				// Exporting an empty collection gives a file with no sites.
				new VisualModelCollection().ExportModels(file);
				MainForm form = NewFormWithSites("Harbour");
				List<string> shown = new List<string>();
				Gui.AnswerFileDialog(file, () => Gui.AnswerMessageBox("OK", shown));
				Gui.Handler(form, "importPOSFileToolStripMenuItem_Click");
				Assert.False(Gui.Field<bool>(form, "preventTimerNesting"));

				Gui.WhenModal(dialog =>
				{
					ModelImportExportForm selection = (ModelImportExportForm)dialog;
					// The only site is unchecked, so there is nothing to export.
					selection.modelList_checkedListBox.SetItemChecked(0, false);
					Gui.AnswerMessageBox("OK", shown);
					selection.modelApply_button.PerformClick();
				});
				Gui.Handler(form, "exportPOSFileToolStripMenuItem_Click");

				Assert.Equal(new[] { "The file holds no sites to import.", "There are no models to export." }, shown);
				// Neither message changed the project's sites.
				Assert.Equal("Harbour", SiteNames(form));
			});
		}

		[Fact]
		public void AddModelFromTheModelsMenuAndFromTheModelList()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				File.WriteAllText(Path.Combine(folder, "Harbour.3ds"), "stage");
				File.WriteAllText(Path.Combine(folder, "Bridge.jpg"), "picture");
				MainForm form = Gui.NewMainForm();
				Gui.AnswerFileDialog(Path.Combine(folder, "Harbour.3ds"));
				Gui.Handler(form, "addModelToolStripMenuItem_Click");
				Gui.Handler(form, "modelListWindowToolStripMenuItem_Click");
				Gui.AnswerFileDialog(Path.Combine(folder, "Bridge.jpg"));
				Gui.Call(form.modelListForm, "addModel_button_Click", null, EventArgs.Empty);

				Assert.Equal("Harbour,Bridge", SiteNames(form));
				VisualModel harbour = form.project.Environment.get_Models(0);
				Assert.Equal(Path.Combine(folder, "Harbour.3ds"), harbour.StageFilename);
				// The stage file also becomes the first child node under the model's hierarchy
				// root.
				Assert.Equal(harbour.StageFilename, harbour.HierarchyTree.Root.ChildNodes[0].ObjectFilename);
				Assert.Equal(2, form.modelsSnapshots.Length);
				// The Model List window shows both sites, the one from the menu and the one from
				// its own button.
				ListView list = (ListView)form.modelListForm.Controls.Find("models_listView", true)[0];
				Assert.Equal(2, list.Items.Count);
				Assert.Equal("Bridge", list.Items[1].Text);
			});
		}

		private static ListView OpenModelList(MainForm form)
		{
			Gui.Handler(form, "modelListWindowToolStripMenuItem_Click");
			return (ListView)form.modelListForm.Controls.Find("models_listView", true)[0];
		}

		private static void SelectInList(ListView list, int index)
		{
			list.Items[index].Selected = true;
			// DoEvents lets the selection change be handled before the test goes on.
			Application.DoEvents();
		}

		[Fact]
		public void AModelAddedToANewProjectIsTheCurrentSiteForCreatePosition()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				File.WriteAllText(Path.Combine(folder, "Bridge.jpg"), "picture");
				Gui.WriteTone(Path.Combine(folder, "music.wav"), 300);
				MainForm form = Gui.NewMainForm();
				Gui.WhenModal(properties =>
				{
					((ProjectPropertiesForm)properties).musicFilename_textBox.Text = Path.Combine(folder, "music.wav");
					((ProjectPropertiesForm)properties).effectsLibraryFilename_textBox.Text = Path.Combine(Application.StartupPath, "Resources", "Effects", "Default.lib");
					Gui.AnswerFileDialog(Path.Combine(folder, "new.vsc"));
					Gui.Click(properties, "OK");
				});
				Gui.Handler(form, "newToolStripMenuItem_Click");
				Gui.AnswerFileDialog(Path.Combine(folder, "Bridge.jpg"));
				Gui.Handler(form, "addModelToolStripMenuItem_Click");

				Gui.Handler(form, "createPosition_toolStripButton_Click");
				AnswerPositionName("Left");
				// The position lands on site 0, which shows that the added model became the
				// current site.
				ClickViewer(form, Ground(form, 0, 200));
				Assert.Equal("Left", Positions(form, 0).get_Positions(0).Name);
			});
		}

		[Fact]
		public void ModelListEditsTheSelectedSitesNameTilingAndSky()
		{
			Gui.Run(() =>
			{
				// Two sites of the same name, as two files of the same base name give: the selected
				// one is shown and edited.
				MainForm form = NewFormWithSites("Harbour", "Castle", "Castle");
				// Only the second Castle gets TileV = 3, so the grid's "3" shows it reads the
				// selected site at index 2 and not the first site of that name.
				form.project.Environment.get_Models(2).TileV = 3;
				ListView list = OpenModelList(form);
				Assert.True(form.modelListForm.Visible);
				SelectInList(list, 2);
				Control grid = form.modelListForm.Controls.Find("modelProperties_vsdPropertyGrid", true)[0];
				TextBox name = (TextBox)grid.Controls.Find("name", true)[0];
				Assert.Equal("Castle", name.Text);
				Assert.Equal("3", ((TextBox)grid.Controls.Find("tileV", true)[0]).Text);
				name.Text = "Fort";
				((TextBox)grid.Controls.Find("tileU", true)[0]).Text = "4";
				// Validation commits the new name and TileU before the sky button is used.
				form.modelListForm.ValidateChildren();
				string sky = Path.Combine(Gui.NewFolder(), "night.jpg");
				File.WriteAllText(sky, "picture");
				Gui.AnswerFileDialog(sky);
				((Button)grid.Controls.Find("skyFilename_button", true)[0]).PerformClick();

				VisualModel fort = form.project.Environment.get_Models(2);
				Assert.Equal("Fort", fort.Name);
				Assert.Equal("Fort", list.Items[2].Text);
				Assert.Equal(4, fort.TileU);
				Assert.Equal(sky, fort.SkyFilename);
				Assert.Equal("", form.project.Environment.get_Models(0).SkyFilename);
				VisualModel castle = form.project.Environment.get_Models(1);
				// Site 1 keeps its name, TileU 1 and an empty sky, which gives "Castle 1 ".
				Assert.Equal("Castle 1 ", castle.Name + " " + castle.TileU + " " + castle.SkyFilename);
				Assert.True(form.projectModified);
			});
		}

		[Fact]
		public void ModelListSwitchesAndRemovesSites()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour", "Castle", "Lake");
				VisualScriptCue castleCue = form.project.Script.InsertCue(1000);
				castleCue.ModelName = "Castle";
				VisualScriptCue lakeCue = form.project.Script.InsertCue(2000);
				lakeCue.ModelName = "Lake";
				form.project.Environment.get_Models(2).StageFilename = Path.Combine(Gui.NewFolder(), "Lake.skp");
				ListView list = OpenModelList(form);
				SelectInList(list, 2);
				Gui.Call(form.modelListForm, "switchModel_button_Click", null, EventArgs.Empty);
				Assert.Equal(2, form.showPlayer.GetCurrentSite());
				Assert.Equal("Lake", Gui.Field<ToolStripStatusLabel>(form, "currentSite_toolStripStatusLabel").Text);
				// The status bar shows only the file name of the stage, not its folder.
				Assert.Equal("Lake.skp", Gui.Field<ToolStripStatusLabel>(form, "currentModelFilename_toolStripStatusLabel").Text);

				// Removing a site before the current one keeps the same site current; the answer
				// says whether the cues that use the removed site forget it.
				List<string> shown = new List<string>();
				SelectInList(list, 1);
				Gui.AnswerMessageBox("No", shown);
				Gui.Call(form.modelListForm, "removeModel_button_Click", null, EventArgs.Empty);
				Assert.Equal("Harbour,Lake", SiteNames(form));
				// The current site index goes from 2 to 1, so Lake stays current.
				Assert.Equal(1, form.showPlayer.GetCurrentSite());
				// Answering "No" leaves the Castle cue still naming the removed site.
				Assert.Equal("Castle", castleCue.ModelName);

				// Lake is now at index 1. Removing it with "Yes" makes site 0 current and clears
				// the model name of every cue whose site is gone, including the Castle cue.
				SelectInList(list, 1);
				Gui.AnswerMessageBox("Yes", shown);
				Gui.Call(form.modelListForm, "removeModel_button_Click", null, EventArgs.Empty);
				Assert.Equal("Harbour", SiteNames(form));
				Assert.Equal(0, form.showPlayer.GetCurrentSite());
				Assert.Equal("", castleCue.ModelName);
				Assert.Equal("", lakeCue.ModelName);
				Assert.Equal(1, list.Items.Count);
				// The first question shown mentions the cues.
				Assert.Contains("cues", shown[0]);
			});
		}

		[Fact]
		public void AssignToCueGivesTheFirstSelectedCueTheModel()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour", "Castle");
				form.showPlayer.SwitchSite(1);
				VisualScriptCue first = form.project.Script.InsertCue(1000);
				VisualScriptCue second = form.project.Script.InsertCue(2000);
				first.IsSelected = true;
				second.IsSelected = true;
				Gui.Handler(form, "assignToCueToolStripMenuItem_Click");
				// Only the first selected cue gets the current site's name.
				Assert.Equal("Castle", first.ModelName);
				Assert.Equal("", second.ModelName);

				// With first deselected, second becomes the first selected cue, and the Model List
				// assigns it the selected site, Harbour.
				first.IsSelected = false;
				ListView list = OpenModelList(form);
				SelectInList(list, 0);
				Gui.Call(form.modelListForm, "assignModelToCue_button_Click", null, EventArgs.Empty);
				Assert.Equal("Harbour", second.ModelName);
				Assert.Equal("Castle", first.ModelName);
			});
		}

		[Fact]
		public void GetModelOpensTheModelWarehouseInTheBrowser()
		{
			Gui.Run(() =>
			{
				string stubs = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../../../stubs"));
				Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
				MainForm form = NewFormWithSites("Harbour");
				Gui.Handler(form, "googleWarehouse_toolStripButton_Click");
				Gui.Handler(form, "getModelSketchupToolStripMenuItem_Click");
				Gui.Call(form.modelListForm, "googleWarehouse_button_Click", null, EventArgs.Empty);

				string log = Path.Combine(Environment.GetEnvironmentVariable("APPDATA"), "iexplore.log");
				// Waits until three lines are logged, one for each of the three entry points.
				for (int wait = 0; wait < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < 3); wait++)
				{
					Thread.Sleep(50);
				}
				// All three entry points open the same address.
				Assert.Equal(new[] { "http://sketchup.google.com/3dwarehouse/", "http://sketchup.google.com/3dwarehouse/", "http://sketchup.google.com/3dwarehouse/" }, File.ReadAllLines(log));
			});
		}

		// Scenes

		/// <summary>
		/// Cues at 0 (the opening scene), 1000, 2000, 3000 and 4000; the cue at 2000 uses Castle.
		/// </summary>
		private static VisualScript AddCues(MainForm form)
		{
			// The script already holds the cue at 0, so indices 1 to 4 are the times 1000 to 4000.
			VisualScript script = form.project.Script;
			foreach (int time in new[] { 1000, 2000, 3000, 4000 })
			{
				script.InsertCue(time);
			}
			// Index 2 is the cue at 2000.
			script.get_Cues(2).ModelName = "Castle";
			return script;
		}

		[Fact]
		public void SceneSplitsAreAddedAndRemovedOnTheSelectedCues()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour", "Castle");
				VisualScript script = AddCues(form);
				script.get_Cues(1).IsSelected = true;
				script.get_Cues(3).IsSelected = true;
				// Selected cues 1 and 3 become scene starts, while the unselected cue 2 does not.
				Gui.Handler(form, "addNewSceneSplitToolStripMenuItem_Click");
				Assert.True(script.get_Cues(1).NewScene);
				Assert.True(script.get_Cues(3).NewScene);
				Assert.False(script.get_Cues(2).NewScene);

				script.get_Cues(1).IsSelected = false;
				List<string> shown = new List<string>();
				Gui.AnswerMessageBox("No", shown);
				// Only cue 3 is selected. "No" keeps its split, and the "Yes" given through the
				// menu removes it; cue 1 is unselected and keeps its split.
				Gui.Handler(form, "removeSplit_toolStripButton_Click");
				Assert.True(script.get_Cues(3).NewScene);
				Gui.AnswerMessageBox("Yes", shown);
				Gui.Handler(form, "removeSceneSplitToolStripMenuItem_Click");
				Assert.False(script.get_Cues(3).NewScene);
				Assert.True(script.get_Cues(1).NewScene);
				Assert.Equal("Remove the scene split from the selected cues?", shown[1]);
			});
		}

		[Fact]
		public void CreateSceneNeedsSelectedCuesThenWritesThemToASceneFile()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour", "Castle");
				VisualScript script = AddCues(form);
				string file = Path.Combine(Gui.NewFolder(), "finale.vss");
				int answered = 0;
				Gui.WhenModal(dialog =>
				{
					answered++;
					DataGridView grid = (DataGridView)dialog.Controls.Find("scenes_ultraGrid", true)[0];
					Assert.Equal(3, grid.Rows.Count);
					grid.Rows[0].Cells["Name"].Value = "Finale";
					Gui.AnswerFileDialog(file);
					Gui.Click(dialog, "Create");
				});
				// With no cue selected nothing opens.
				Gui.Handler(form, "createScene_toolStripButton_Click");
				Assert.Equal(0, answered);

				// The cues at 2000 and 3000 form the scene.
				script.get_Cues(2).IsSelected = true;
				script.get_Cues(3).IsSelected = true;
				Gui.Handler(form, "createScene_toolStripButton_Click");

				Assert.Equal(1, answered);
				VisualCreatorProject scene = new VisualCreatorProject();
				scene.Load(file);
				Assert.Equal(2, scene.Script.CueCount);
				Assert.Equal(2000, scene.Script.get_Cues(0).Time);
				// The scene's first cue starts it, carries the name typed in the grid and keeps
				// Castle.
				Assert.True(scene.Script.get_Cues(0).NewScene);
				Assert.Equal("Finale", scene.Script.get_Cues(0).NewSceneName);
				Assert.Equal("Castle", scene.Script.get_Cues(0).ModelName);
				Assert.Equal(3000, scene.Script.get_Cues(1).Time);
				// The scene file carries all of the project's sites, not only Castle.
				Assert.Equal("Harbour,Castle", string.Join(",", scene.Environment.Models.ConvertAll(m => m.Name)));
				// The open script is split before the scene and after it.
				Assert.Equal("Finale", script.get_Cues(2).NewSceneName);
				// The cue at 4000 gets a split after the scene, while the cue at 3000 inside it
				// does not.
				Assert.True(script.get_Cues(4).NewScene);
				Assert.False(script.get_Cues(3).NewScene);
			});
		}

		[Fact]
		public void ImportSceneClonesItsCuesToThePausedTimeWithItsModelsOrOntoTheSitesOfTheSameName()
		{
			Gui.Run(() =>
			{
				string file = Path.Combine(Gui.NewFolder(), "finale.vss");
				VisualCreatorProject scene = new VisualCreatorProject();
				// Clearing first leaves the scene with only the two cues inserted here.
				scene.Script.Clear();
				VisualScriptCue start = scene.Script.InsertCue(2000);
				start.NewScene = true;
				start.NewSceneName = "Finale";
				start.ModelName = "Castle";
				// The cue at 3500 holds one effect, so it can be traced after the import.
				scene.Script.InsertCue(3500).Effects.Add(new VisualScriptCueEffect());
				scene.Environment.AddModel("Castle").StageSize = 40;
				scene.Save(file);

				MainForm form = NewFormWithSites("Castle");
				form.project.Script.InsertCue(11500);
				// The paused time is 10000 ms, so the offset is 10000 - 2000 = 8000: the cue at
				// 2000 lands at 10000 and the cue at 3500 at 11500.
				typeof(MainForm).GetField("waveformPausedTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 10000);
				Gui.AnswerFileDialog(file, () => Gui.WhenModal(dialog =>
				{
					((SceneManagerForm)dialog).importModels_checkBox.Checked = true;
					Gui.Click(dialog, "Import");
				}));
				Gui.Handler(form, "importScene_toolStripButton_Click");

				VisualScript script = form.project.Script;
				Assert.Equal(3, script.CueCount);
				Assert.Equal(10000, script.get_Cues(1).Time);
				Assert.Equal("Finale", script.get_Cues(1).NewSceneName);
				// The scene's Castle is added as "Castle (2)" because the name is taken, and it
				// keeps stage size 40. The cue names the added site.
				Assert.Equal("Castle (2)", script.get_Cues(1).ModelName);
				// The imported cue replaces the one that was at its time.
				Assert.Equal(11500, script.get_Cues(2).Time);
				// The cue at 11500 holds the scene's one effect. The script holds its first cue
				// and the two imported ones, three in all.
				Assert.Single(script.get_Cues(2).Effects);
				Assert.Equal("Castle,Castle (2)", SiteNames(form));
				Assert.Equal(40, form.project.Environment.get_Models(1).StageSize);
				Assert.Equal(2, form.modelsSnapshots.Length);

				// Without its models, the scene's cues keep naming the project's own site.
				Gui.AnswerFileDialog(file, () => Gui.WhenModal(dialog =>
				{
					((SceneManagerForm)dialog).importModels_checkBox.Checked = false;
					Gui.Click(dialog, "Import");
				}));
				Gui.Handler(form, "importScene_toolStripButton_Click");
				// Imported again at the same time, the cue at 10000 names the project's own Castle
				// and no site is added.
				Assert.Equal("Castle", script.get_Cues(1).ModelName);
				Assert.Equal("Castle,Castle (2)", SiteNames(form));
			});
		}

		[Fact]
		public void ExportSceneWritesTheSelectedScenesUnderTheirGridNames()
		{
			Gui.Run(() =>
			{
				MainForm form = NewFormWithSites("Harbour", "Castle");
				VisualScript script = AddCues(form);
				// Scenes start at 0, at 2000 and at 4000. Selecting the cue at 2000 marks that
				// scene for export.
				script.get_Cues(2).NewScene = true;
				script.get_Cues(2).IsSelected = true;
				script.get_Cues(4).NewScene = true;
				string file = Path.Combine(Gui.NewFolder(), "scenes.vss");
				Gui.WhenModal(dialog =>
				{
					// Rows: a scene, then its cues; the scene at 2000 is the one selected.
					DataGridView grid = (DataGridView)dialog.Controls.Find("scenes_ultraGrid", true)[0];
					// Eight rows: the scene at 0 with its cues at 0 and 1000 (rows 0-2), the scene
					// at 2000 with 2000 and 3000 (rows 3-5), and the scene at 4000 with its cue
					// (rows 6-7).
					Assert.Equal(8, grid.Rows.Count);
					Assert.Equal(true, grid.Rows[3].Cells["Select"].Value);
					Assert.Equal(false, grid.Rows[0].Cells["Select"].Value);
					grid.Rows[3].Cells["Name"].Value = "Middle";
					Gui.AnswerFileDialog(file);
					Gui.Click(dialog, "Export");
				});
				Gui.Handler(form, "exportingSceneToolStripMenuItem_Click");

				VisualCreatorProject scene = new VisualCreatorProject();
				scene.Load(file);
				Assert.Equal(2, scene.Script.CueCount);
				Assert.Equal(2000, scene.Script.get_Cues(0).Time);
				Assert.Equal("Middle", scene.Script.get_Cues(0).NewSceneName);
				Assert.Equal(3000, scene.Script.get_Cues(1).Time);
				// Both sites are written with the scene.
				Assert.Equal(2, scene.Environment.ModelCount);
			});
		}
	}
}

/*
 * Runs the script and cue commands of the main window inside Gui.Run, calling its handlers and
 * reading its private fields by name, and answering message boxes and file dialogs in advance.
 * Each test builds a fresh project with NewProject, acts through the waveform's cue strip,
 * keyboard events, menus, the Cue Effects window, the effects library or the 3D view, and then
 * checks the script's cues and effects. X, PauseAt and ClickCueStrip turn times into waveform
 * coordinates, so clicks land where the panel draws those times. Screen projects scene points
 * through the show player. Times, Angles, Describe and Row flatten state into strings, so one
 * assertion checks order, selection and values together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
	/// <summary>
	/// The script and cue jobs: marking, selecting and moving cues, cut/copy/paste/delete, undo and
	/// redo, the Cue Effects window, dropping effects, the shell parameter tool, the VSD script
	/// import and the script table. Each starts behind the licence check on a project with music,
	/// the sample effect library and effect manager, and one site with three positions.
	/// </summary>
	public class ScriptCuesTests
	{
		/// <summary>
		/// Space marks a cue at the paused time with one effect for each selected position, here P1
		/// and P3 for the one selected library effect. The toolbar button then marks an empty cue
		/// and moves the selection onto it.
		/// </summary>
		[Fact]
		public void SpaceMarksACueWithTheSelectedEffectsAtTheSelectedPositionsAndTheButtonAnEmptyOne()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				// The returned paused time is used rather than 1000, because the click lands on a
				// whole pixel and the time read back can differ from the one asked for.
				int time = PauseAt(form, 1000);
				Gui.Handler(form, "effectsLibraryWindowToolStripMenuItem_Click");
				Gui.Field<ListView>(form.effectsForm, "effectList_listView").Items[0].Selected = true;
				Positions(form)[0].IsSelected = true;
				Positions(form)[2].IsSelected = true;

				Gui.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.Space));

				VisualScriptCue cue = form.project.Script.GetCueByTime(time);
				Assert.True(cue.IsSelected);
				Assert.Equal(new[] { "P1", "P3" }, cue.Effects.Select(e => e.PositionName));
				// The effect takes the last caliber the library offers for it, from the manager.
				Assert.All(cue.Effects, e => Assert.Equal("Red Peony/125/4000/0-90", e.EffectName + "/" + e.Caliber + "/" + e.Duration + "/" + Angles(e)));

				time = PauseAt(form, 3000);
				Gui.Handler(form, "markEmptyCue_toolStripButton_Click");
				VisualScriptCue empty = form.project.Script.GetCueByTime(time);
				Assert.Empty(empty.Effects);
				Assert.True(empty.IsSelected);
				Assert.False(cue.IsSelected);
				// Three cues: the one at 0 that every new script starts with (Times shows "0" on a
				// fresh project), the marked cue and the empty one.
				Assert.Equal(3, form.project.Script.CueCount);
			});
		}

		/// <summary>
		/// With playback stopped there is no paused time, so the cue takes the waveform's play
		/// time.
		/// </summary>
		[Fact]
		public void MarkingWhileStoppedPutsTheCueAtTheTimeTheWaveformShows()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				Gui.Handler(form, "stop_toolStripButton_Click");
				Gui.Handler(form, "markEmptyCue_toolStripButton_Click");

				VisualScriptCue cue = form.project.Script.Cues.Single(c => c.IsSelected);
				Assert.Equal(Gui.Field<int>(form, "waveformPlayTime"), cue.Time);
			});
		}

		/// <summary>
		/// Ctrl is held through a KeyDown carrying both ControlKey and the Control modifier, and
		/// released with a KeyUp of Keys.None. The click made between them adds a cue to the
		/// selection instead of replacing it.
		/// </summary>
		[Fact]
		public void CuesAreSelectedWithTheMouseCtrlAddsToTheSelectionAndADragMovesThem()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				VisualScriptCue first = AddCue(form, 1000, "Red Peony", "P1");
				VisualScriptCue second = AddCue(form, 2000, "Gold Willow", "P2");

				ClickCueStrip(form, X(form, 1000));
				Assert.True(first.IsSelected && !second.IsSelected);
				Assert.Same(first, form.cueEffectsForm.currentCue);
				Gui.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.ControlKey | Keys.Control));
				ClickCueStrip(form, X(form, 2000));
				Gui.Call(form, "MainForm_KeyUp", form, new KeyEventArgs(Keys.None));
				Assert.True(first.IsSelected && second.IsSelected);

				int x = X(form, 1000);
				int y = Waveform(form).ClientSize.Height - 2;
				// The drag starts on the first cue in the strip and ends 40 pixels to the right;
				// every selected cue moves by the same amount of time.
				Gui.Call(form, "splitContainer2_Panel2_MouseDown", Waveform(form), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
				Gui.Call(form, "splitContainer2_Panel2_MouseMove", Waveform(form), new MouseEventArgs(MouseButtons.Left, 0, x + 20, y, 0));
				Gui.Call(form, "splitContainer2_Panel2_MouseUp", Waveform(form), new MouseEventArgs(MouseButtons.Left, 1, x + 40, y, 0));
				// Only the sign of the shift is checked, because the milliseconds per pixel depend
				// on the waveform's zoom; the second cue must have moved by exactly the same
				// amount.
				int moved = first.Time - 1000;
				Assert.True(moved > 0);
				Assert.Equal(2000 + moved, second.Time);

				// A click on a cue's picture in the cues panel selects that cue alone.
				Panel cues = Gui.Field<SplitContainer>(form, "splitContainer1").Panel2;
				// The x is 3 pixels past the cue's time and y is 5, so the click falls inside the
				// cue's picture rather than on its edge.
				Gui.Call(form, "splitContainer1_Panel2_MouseDown", cues, new MouseEventArgs(MouseButtons.Left, 1, X(form, second.Time) + 3, 5, 0));
				Gui.Call(form, "splitContainer1_Panel2_MouseUp", cues, new MouseEventArgs(MouseButtons.Left, 1, X(form, second.Time) + 3, 5, 0));
				Assert.True(second.IsSelected && !first.IsSelected);
				Assert.Same(second, form.cueEffectsForm.currentCue);
			});
		}

		/// <summary>
		/// The Copy menu item follows the selection: it is disabled with nothing selected, enabled
		/// once a cue is picked in the cues panel, and disabled again after a click that hits no
		/// cue.
		/// </summary>
		[Fact]
		public void SelectingInTheCuesPanelOrTheStoryboardEnablesTheCueCommands()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				VisualScriptCue effect = AddCue(form, 1000, "Red Peony", "P1");
				VisualScriptCue scene = AddCue(form, 2000, "Gold Willow", "P2");
				scene.NewScene = true;
				AddCue(form, 3000, "Red Peony", "P3");
				ToolStripMenuItem copy = Gui.Field<ToolStripMenuItem>(form, "copyToolStripMenuItem");
				Assert.False(copy.Enabled);

				Panel cues = Gui.Field<SplitContainer>(form, "splitContainer1").Panel2;
				Gui.Call(form, "splitContainer1_Panel2_MouseUp", cues, new MouseEventArgs(MouseButtons.Left, 1, X(form, 1000) + 3, 5, 0));
				Assert.True(effect.IsSelected);
				Assert.True(copy.Enabled);
				// A click in the bottom-left corner of the cues panel, where no picture is drawn,
				// clears the selection.
				Gui.Call(form, "splitContainer1_Panel2_MouseUp", cues, new MouseEventArgs(MouseButtons.Left, 1, 2, cues.ClientSize.Height - 1, 0));
				Assert.False(copy.Enabled);

				// The storyboard selects the cues of the scene under the click: here the second
				// scene, from the cue at 2000 to the last one.
				Gui.Handler(form, "storyboardPanelToolStripMenuItem_Click");
				// The click at 2500 falls between the scene cue at 2000 and the cue at 3000, so
				// both cues of that scene are selected and the cues at 0 and 1000 are not.
				Panel storyboard = Gui.Field<SplitContainer>(form, "splitContainer3").Panel2;
				Gui.Call(form, "splitContainer3_Panel2_MouseUp", storyboard, new MouseEventArgs(MouseButtons.Left, 1, X(form, 2500), 20, 0));
				Assert.Equal("0 1000 2000* 3000*", Times(form));
				Assert.True(copy.Enabled);
			});
		}

		/// <summary>
		/// Each held arrow key moves every selected cue by 10 ms in one timer tick, and the script
		/// re-sorts afterwards. For example, 1000 becomes 990 and moves ahead of 995, then two
		/// Right presses take it past 995 and 1005 to 1010.
		/// </summary>
		[Fact]
		public void ArrowKeysMoveTheSelectedCuesTenMillisecondsAndKeepTheScriptInTimeOrder()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				AddCue(form, 1000, "Red Peony", "P1").IsSelected = true;
				AddCue(form, 995, "Red Peony", "P2");
				AddCue(form, 1005, "Red Peony", "P3");
				// The waveform takes focus and pending messages are processed before any key is
				// held, so the focus change is in place when the timer tick reads the keys.
				Waveform(form).Focus();
				Application.DoEvents();

				HoldKey(form, Keys.Left);
				Assert.Equal("0 990* 995 1005", Times(form));
				HoldKey(form, Keys.Right);
				HoldKey(form, Keys.Right);
				Assert.Equal("0 995 1005 1010*", Times(form));

				// Moved earlier, a cue stops at 0.
				AddCue(form, 5, "Red Peony", "P1").IsSelected = true;
				HoldKey(form, Keys.Left);
				// Both selected cues move: 5 would go to -5 but stops at 0, and 1010 goes to 1000.
				Assert.Equal("0 0* 995 1000* 1005", Times(form));
			});
		}

		/// <summary>
		/// The copied cue is pasted at the paused time. Cut then removes the cue at 1000, which is
		/// still selected after the paste. Delete asks for confirmation each time it is pressed:
		/// "No" keeps the cue and "Yes" removes it.
		/// </summary>
		[Fact]
		public void CuesAreCopiedPastedAtThePausedTimeCutAndDeletedAfterConfirmation()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				AddCue(form, 1000, "Red Peony", "P1");
				ClickCueStrip(form, X(form, 1000));

				Gui.Handler(form, "copyToolStripMenuItem_Click");
				int time = PauseAt(form, 3000);
				Gui.Handler(form, "paste_toolStripButton_Click");
				VisualScriptCue pasted = form.project.Script.GetCueByTime(time);
				Assert.Equal("Red Peony P1", pasted.Effects[0].EffectName + " " + pasted.Effects[0].PositionName);

				// Cut acts on the cue at 1000, so the paste left the selection where the click had
				// put it.
				Gui.Handler(form, "cutToolStripMenuItem_Click");
				Assert.Null(form.project.Script.GetCueByTime(1000));
				// The cues panel no longer shows the cut cue's picture.
				Bitmap cuesBuffer = Gui.Field<Bitmap>(form, "cuesBackBuffer");
				// The pixel just inside where the cut cue's picture was drawn must now have the
				// colour checked here.
				Assert.Equal(Color.FromArgb(0, 0, 128).ToArgb(), cuesBuffer.GetPixel(X(form, 1000) + 1, 3).ToArgb());

				ClickCueStrip(form, X(form, time));
				List<string> shown = new List<string>();
				Gui.AnswerMessageBox("No", shown);
				Gui.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.Delete));
				// Same rather than NotNull: the cue that survives the refused delete is the very
				// object that was pasted.
				Assert.Same(pasted, form.project.Script.GetCueByTime(time));
				Gui.AnswerMessageBox("Yes", shown);
				Gui.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.Delete));
				Assert.Null(form.project.Script.GetCueByTime(time));
				Assert.Equal(new[] { "Delete the selected cues?", "Delete the selected cues?" }, shown);
			});
		}

		/// <summary>
		/// Paste with an empty clipboard adds no cue, so the script still holds only its cue at 0.
		/// </summary>
		[Fact]
		public void PastingWithNothingCopiedLeavesTheScriptAsItWas()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				PauseAt(form, 2000);
				Gui.Handler(form, "pasteToolStripMenuItem_Click");
				Assert.Equal("0", Times(form));
			});
		}

		/// <summary>
		/// Undo takes back the marked cue. Redo restores it, selected as it was. A second redo has
		/// nothing left to restore and changes nothing. The second part runs the same round trip on
		/// a position removal confirmed with "Yes".
		/// </summary>
		[Fact]
		public void RedoRestoresWhatUndoTookBack()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				int time = PauseAt(form, 1500);
				Gui.Handler(form, "markEmptyCue_toolStripButton_Click");
				Gui.Handler(form, "undoToolStripMenuItem_Click");
				Assert.Equal("0", Times(form));
				Gui.Handler(form, "redoToolStripMenuItem_Click");
				Assert.Equal("0 " + time + "*", Times(form));
				// The redo history is spent after the first redo, so the count stays at two: the
				// cue at 0 and the marked one.
				Gui.Handler(form, "redoToolStripMenuItem_Click");
				Assert.Equal(2, form.project.Script.CueCount);
				Gui.Handler(form, "undoToolStripMenuItem_Click");
				Assert.Equal("0", Times(form));

				// Site changes go the same way: a removed position comes back and goes again.
				Positions(form)[1].IsSelected = true;
				Gui.AnswerMessageBox("Yes", new List<string>());
				Gui.Handler(form, "removePosition_toolStripButton_Click");
				Assert.Equal("P1 P3", PositionNames(form));
				Gui.Handler(form, "undoToolStripMenuItem_Click");
				Assert.Equal("P1 P2 P3", PositionNames(form));
				Gui.Handler(form, "redoToolStripMenuItem_Click");
				Assert.Equal("P1 P3", PositionNames(form));
			});
		}

		/// <summary>
		/// The Cue Effects list shows one group for each part the cue has: its effect, its camera
		/// move, its scene split and its site switch. Each part is edited in the property grid, and
		/// ValidateChildren commits the editors' text to the cue.
		/// </summary>
		[Fact]
		public void TheCueEffectsWindowEditsTheSelectedCuesEffectsCameraSceneAndSiteSwitch()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				VisualScriptCue cue = AddCue(form, 1000, "Red Peony", "P1");
				cue.CameraSet = true;
				cue.NewScene = true;
				cue.ModelName = "Lake";
				VisualScriptCueEffect effect = cue.Effects[0];
				Gui.Handler(form, "cueEffectsWindowToolStripMenuItem_Click");
				ClickCueStrip(form, X(form, 1000));
				CueEffectsForm window = form.cueEffectsForm;
				ListView list = Gui.Field<ListView>(window, "cueEffects_listView");
				Assert.Equal(new[] { "effects", "camera", "sceneSplit", "switchModel" }, list.Items.Cast<ListViewItem>().Select(i => i.Group.Name));

				GridEditor(window, "Caliber").Text = "100";
				GridEditor(window, "Height").Text = "150";
				GridEditor(window, "Duration").Text = "4500";
				// Angles are written as comma-separated pan-tilt pairs, in the same form the
				// Angles helper reads them back.
				GridEditor(window, "Angles").Text = "10-45,20-135";
				window.ValidateChildren();
				Assert.Equal("100/150/4500/10-45,20-135", effect.Caliber + "/" + effect.Height + "/" + effect.Duration + "/" + Angles(effect));
				((Button)GridEditor(window, "Angles_button")).PerformClick();
				Gui.Field<ContextMenuStrip>(window, "anglePresets_contextMenuStrip").Items["anglePreset45_135_toolStripMenuItem"].PerformClick();
				Assert.Equal("0-45,0-135", Angles(effect));

				SelectItem(list, 1);
				GridEditor(window, "transitionTime").Text = "1500";
				window.ValidateChildren();
				SelectItem(list, 2);
				GridEditor(window, "newSceneName").Text = "Finale";
				window.ValidateChildren();
				SelectItem(list, 3);
				GridEditor(window, "newModelName").Text = "Beach";
				window.ValidateChildren();
				Assert.Equal("1500 Finale Beach", cue.CameraTransitionTime + " " + cue.NewSceneName + " " + cue.ModelName);

				SelectItem(list, 0);
				Gui.AnswerMessageBox("Yes", new List<string>());
				// Deleting the effect item after a "Yes" answer removes the effect from the cue.
				// The camera, scene and site items remain, which is why three list items are left.
				Gui.Call(window, "cueEffects_listView_KeyDown", list, new KeyEventArgs(Keys.Delete));
				Assert.Empty(cue.Effects);
				Assert.Equal(3, list.Items.Count);
				Assert.True(form.projectModified);
			});
		}

		/// <summary>
		/// A caliber that is not a number is dropped without a message: both the effect and its
		/// editor go back to 75, the value AddCue gave. Angles that do not parse are refused with a
		/// message, and the previous value is restored in the same two places.
		/// </summary>
		[Fact]
		public void ANonNumericCaliberIsIgnoredAndMalformedAnglesAreRefused()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				VisualScriptCueEffect effect = AddCue(form, 1000, "Red Peony", "P1").Effects[0];
				Gui.Handler(form, "cueEffectsWindowToolStripMenuItem_Click");
				ClickCueStrip(form, X(form, 1000));
				CueEffectsForm window = form.cueEffectsForm;

				GridEditor(window, "Caliber").Text = "big";
				window.ValidateChildren();
				Assert.Equal(75, effect.Caliber);
				Assert.Equal("75", GridEditor(window, "Caliber").Text);

				List<string> shown = new List<string>();
				Gui.AnswerMessageBox("OK", shown);
				GridEditor(window, "Angles").Text = "0-90-5";
				window.ValidateChildren();
				Assert.Equal("0-90", Angles(effect));
				Assert.Equal("0-90", GridEditor(window, "Angles").Text);
				Assert.StartsWith("The angles are not valid", Assert.Single(shown));
			});
		}

		/// <summary>
		/// InsertCue(1000) makes a cue with no effects; the click selects it, so both the key press
		/// and the drop add their effect to it.
		/// </summary>
		[Fact]
		public void AnEffectDroppedOnTheViewGoesToTheSelectedCueAtTheSelectedOrPointedPosition()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				VisualScriptCue cue = form.project.Script.InsertCue(1000);
				ClickCueStrip(form, X(form, 1000));
				Gui.Handler(form, "effectsLibraryWindowToolStripMenuItem_Click");

				// E in the effect manager grid, with P2 selected.
				DataGridView grid = Gui.Field<DataGridView>(form.effectsForm, "effectList_dataGridView");
				grid.ClearSelection();
				grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Ref"].Value == "GC030").Selected = true;
				Positions(form)[1].IsSelected = true;
				// The E key in the manager grid adds the selected row's effect at the selected
				// position, taking caliber, duration and reference from that row.
				Gui.Call(form.effectsForm, "effectList_dataGridView_KeyDown", grid, new KeyEventArgs(Keys.E));
				Assert.Equal("Green Comet P2 30 2000 GC030 0-90", Describe(cue.Effects[0]));

				// A thumbnail dropped over P3, with no position selected.
				Positions(form)[1].IsSelected = false;
				ListView thumbnails = Gui.Field<ListView>(form.effectsForm, "effectList_listView");
				thumbnails.Items.Cast<ListViewItem>().First(i => i.Text == "Gold Willow").Selected = true;
				CreatorEffectDescriptor dragged = form.effectsForm.GetSelectedEffects()[0];
				Point p3 = Screen(form, Positions(form)[2]);
				UserControl viewer = Gui.Field<UserControl>(form, "viewer_userControl");
				// Both the cursor and the drop event carry P3's screen point, because no position
				// is selected and the pointed position has to decide where the effect goes.
				Cursor.Position = viewer.PointToScreen(p3);
				Gui.Call(form, "viewer_userControl_DragDrop", viewer, new DragEventArgs(new DataObject(dragged), 0, p3.X, p3.Y, DragDropEffects.Link, DragDropEffects.Link));
				// The reference is empty, which gives the double space in the text: this effect
				// came from the library thumbnails, not from a manager row.
				Assert.Equal("Gold Willow P3 150 7000  0-90", Describe(cue.Effects[1]));
				Assert.False(Positions(form)[2].IsSelected);
				Assert.Same(cue, form.cueEffectsForm.currentCue);
			});
		}

		/// <summary>
		/// The first drop fails because no cue is selected; a fresh project's only cue, at 0, is
		/// not. The drag fails because the caliber box holds text. Each only shows one message, and
		/// no cue gains an effect.
		/// </summary>
		[Fact]
		public void DroppingWithNoCueSelectedOrDraggingWithABadCaliberOnlyTellsTheUser()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				Gui.Handler(form, "effectsLibraryWindowToolStripMenuItem_Click");
				ListView thumbnails = Gui.Field<ListView>(form.effectsForm, "effectList_listView");
				thumbnails.Items[0].Selected = true;
				List<string> shown = new List<string>();

				Gui.AnswerMessageBox("OK", shown);
				form.DragAndDropEffect(form.effectsForm.GetSelectedEffects()[0]);

				Gui.Field<Control>(form.effectsForm, "caliber_ultraComboEditor").Text = "abc";
				Gui.AnswerMessageBox("OK", shown);
				Gui.Call(form.effectsForm, "effectList_listView_ItemDrag", thumbnails, new ItemDragEventArgs(MouseButtons.Left, thumbnails.Items[0]));

				Assert.Equal(new[] { "Select one or more cues before dropping effects.", "The caliber must be a number greater than zero." }, shown);
				Assert.All(form.project.Script.Cues, c => Assert.Empty(c.Effects));
			});
		}

		/// <summary>
		/// The shell tool draws helpers only when exactly one cue is selected. Each timer_Tick
		/// draws a frame, so the helpers are where the next drag grabs them. projectModified is
		/// cleared first, so the later check shows that the drag itself set it.
		/// </summary>
		[Fact]
		public void DraggingTheShellHelpersChangesHeightTiltAndPanOfTheOneSelectedCue()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				VisualScriptCueEffect effect = AddCue(form, 1000, "Red Peony", "P2").Effects[0];
				AddCue(form, 3000, "Red Peony", "P1");
				ClickCueStrip(form, X(form, 1000));
				Gui.Handler(form, "changeShellParameters_toolStripButton_Click");
				form.projectModified = false;
				Gui.Call(form, "timer_Tick", null, EventArgs.Empty);

				// The height line rises from P2; a metre is StageSize / 1000 scene units.
				VisualModelPosition p2 = Positions(form)[1];
				Point bottom = Screen(form, p2);
				// The top of the line is effect.Height * 10 scene units above P2, which is 750 for
				// the 75 that AddCue gives.
				Point top = Screen(form, p2.X, p2.Y + effect.Height * 10, p2.Z);
				// Taking the midpoint of the two projected ends puts the grab on the line whatever
				// the perspective.
				Point middle = new Point(bottom.X, (bottom.Y + top.Y) / 2);

				// With a second cue selected no helpers are drawn, and the height line is not there.
				Gui.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.ControlKey | Keys.Control));
				ClickCueStrip(form, X(form, 3000));
				Gui.Call(form, "MainForm_KeyUp", form, new KeyEventArgs(Keys.None));
				Gui.Call(form, "timer_Tick", null, EventArgs.Empty);
				Drag(form, middle, 0, -30);
				// With two cues selected the same drag hits nothing, so the height keeps AddCue's
				// 75.
				Assert.Equal(75, effect.Height);

				ClickCueStrip(form, X(form, 1000));
				Gui.Call(form, "timer_Tick", null, EventArgs.Empty);
				Drag(form, middle, 0, -30);
				// A 30-pixel drag upward adds 30: 75 + 30 = 105.
				Assert.Equal(105, effect.Height);
				Assert.True(form.projectModified);

				// The selected line shows a tilt ring (upright) and a pan ring (flat), 30 m round.
				Gui.Call(form, "timer_Tick", null, EventArgs.Empty);
				double a = 40 * Math.PI / 180;
				// The grabbed point is 300 units from P2 at 40 degrees on the upright ring, in the
				// X-Y plane; the next drag uses the flat ring, in the X-Z plane. Each drag moves
				// one angle of the 0-90 pair by 5, giving 5-95.
				Drag(form, Screen(form, p2.X + (float)Math.Cos(a) * 300, p2.Y + (float)Math.Sin(a) * 300, p2.Z), 0, 50);
				Gui.Call(form, "timer_Tick", null, EventArgs.Empty);
				Drag(form, Screen(form, p2.X + (float)Math.Cos(a) * 300, p2.Y, p2.Z + (float)Math.Sin(a) * 300), 50, 0);
				Assert.Equal("5-95", Angles(effect));
			});
		}

		/// <summary>
		/// The import replaces the whole script, so the cue at 4000 disappears and only the opening
		/// cue and the imported cue at 2500 remain. Undo brings the old script back.
		/// </summary>
		[Fact]
		public void ImportingAVSDScriptReplacesTheScriptAndCanBeUndone()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				form.project.Script.InsertCue(4000);
				// The .scx file is written by ScriptUtilities itself from a project built in
				// memory, so the import reads a file in the same format the export produces.
				string scx = Path.Combine(Gui.NewFolder(), "show.scx");
				VisualCreatorProject show = ShowWithOneCue();
				show.Script.get_Cues(1).ModelName = "Beach";
				ScriptUtilities.ExportVSDScriptFromProject(show, scx);

				Gui.AnswerFileDialog(scx);
				Gui.Handler(form, "importVSDScriptToolStripMenuItem_Click");

				Assert.Equal("0 2500", Times(form));
				VisualScriptCue cue = form.project.Script.get_Cues(1);
				Assert.True(cue.CameraSet);
				Assert.Equal(700, cue.CameraTransitionTime);
				Assert.Equal("Gold Willow P3 100 5000  10-80", Describe(cue.Effects[0]));
				// The effect's row, which names no site, leaves the site switch of the cue's row.
				Assert.Equal("Beach", cue.ModelName);
				Assert.True(form.projectModified);

				Gui.Handler(form, "undoToolStripMenuItem_Click");
				Assert.Equal("0 4000", Times(form));
			});
		}

		/// <summary>
		/// The table has one row for the cue at 0 and one row for each effect of the inserted cue,
		/// giving three. Columns the manager fills, such as REF, PFT and description, come from the
		/// manager's entry for the effect name.
		/// </summary>
		[Fact]
		public void TheScriptTableHasARowPerEventWithTheEffectManagersValues()
		{
			Gui.Run(() =>
			{
				MainForm form = NewProject();
				VisualScriptCue cue = ShowWithOneCue().Script.get_Cues(1);
				// The clone keeps every value of the Gold Willow except its name, so the last row
				// differs only in what the manager supplies.
				VisualScriptCueEffect unknown = cue.Effects[0].CloneCueEffect();
				unknown.EffectName = "Mystery";
				cue.Effects.Add(unknown);
				form.project.Script.InsertCue(cue);

				Gui.Handler(form, "cueListWindowToolStripMenuItem_Click");
				Gui.Click(form.cueListForm, "Refresh");

				DataGridView table = Gui.Field<DataGridView>(form.cueListForm, "script_dataGridView");
				Assert.Equal(3, table.Rows.Count);
				Assert.Equal("camera(0*0*0*0*0*0*60*700)", table.Rows[0].Cells["CAMERA_field"].Value);
				string[] columns = { "CUE", "SS", "FF", "POS", "TYPE", "CAL", "PAN", "TILT", "REF", "PFT", "EffectDescription" };
				// Both effect rows show cue 1 at the same SS and FF, because they belong to the
				// one cue at 2500.
				Assert.Equal("1 02 15 P3 Gold Willow 100 10 80 GW100 200 Gold willow shell, 100 mm", Row(table.Rows[1], columns));
				// An effect the manager does not know takes PFT 1 and no reference.
				Assert.Equal("1 02 15 P3 Mystery 100 10 80  1 ", Row(table.Rows[2], columns));
			});
		}

		/// <summary>
		/// Joins the named cells, each found under its name plus "_field". Convert.ToString turns
		/// an empty cell into an empty string, so a blank column shows as two spaces in a row.
		/// </summary>
		private static string Row(DataGridViewRow row, string[] columns)
		{
			return string.Join(" ", columns.Select(c => Convert.ToString(row.Cells[c + "_field"].Value)));
		}

		// A project whose script has, after the opening scene, one cue at 2.5 s with a camera move and
		// a Gold Willow at P3.
		private static VisualCreatorProject ShowWithOneCue()
		{
			// A new project's script already holds a cue at 0, so the cue inserted here is
			// Cues(1), the index the callers read.
			VisualCreatorProject show = new VisualCreatorProject();
			VisualScriptCue cue = show.Script.InsertCue(2500);
			cue.CameraSet = true;
			cue.CameraTransitionTime = 700;
			VisualScriptCueEffect effect = new VisualScriptCueEffect();
			effect.EffectName = "Gold Willow";
			effect.PositionName = "P3";
			effect.Caliber = 100;
			effect.Height = 100;
			effect.Duration = 5000;
			effect.AddAngles(10, 80);
			cue.Effects.Add(effect);
			return show;
		}

		// A project with five seconds of music, the sample effect library and effect manager (copied:
		// loading writes the effects' pictures back into the library), and one site, 100 m, with three
		// positions in a row on the ground in front of the camera; saved with the window's layout, as
		// File > New saves it, and opened through File > Open.
		private static MainForm NewProject()
		{
			// The library and effect manager are copied from the build output into a new folder
			// for each test, so one test's writes never reach another test.
			string folder = Gui.NewFolder();
			string effects = Path.Combine(Application.StartupPath, "Resources", "Effects");
			File.Copy(Path.Combine(effects, "Default.lib"), Path.Combine(folder, "Default.lib"));
			File.Copy(Path.Combine(effects, "Default.efx"), Path.Combine(folder, "Default.efx"));
			Gui.WriteTone(Path.Combine(folder, "tone.wav"), 5000);

			VisualCreatorProject project = new VisualCreatorProject();
			project.MusicFilename = Path.Combine(folder, "tone.wav");
			project.LibraryFilename = Path.Combine(folder, "Default.lib");
			project.EffectManagerFilename = Path.Combine(folder, "Default.efx");
			VisualModel site = project.Environment.AddModel("Lake");
			site.StageSize = 100;
			for (int i = 0; i < 3; i++)
			{
				// The positions stand at X = -200, 0 and 200, so P1, P2 and P3 project to separate
				// points in the 3D view.
				site.PositionCollection.AddPosition("P" + (i + 1)).X = -200 + 200 * i;
			}
			MainForm form = Gui.NewMainForm();
			// CaptureLayout copies the new window's layout into the project before it is saved, so
			// opening the project does not change the window's panels.
			Gui.Call(form, "CaptureLayout", project.Layout);
			string filename = Path.Combine(folder, "show.vsc");
			project.Save(filename);

			// The Open dialog is answered with the saved file, so the project is loaded by the
			// same handler a user goes through.
			Gui.AnswerFileDialog(filename);
			Gui.Handler(form, "openToolStripMenuItem_Click");
			return form;
		}

		/// <summary>
		/// Inserts a cue at the given time with one effect: caliber 75, height 75, duration 3000
		/// and angles 0-90. The tests rely on these numbers. The cue is not selected.
		/// </summary>
		private static VisualScriptCue AddCue(MainForm form, int time, string effectName, string position)
		{
			VisualScriptCue cue = form.project.Script.InsertCue(time);
			VisualScriptCueEffect effect = new VisualScriptCueEffect();
			effect.EffectName = effectName;
			effect.PositionName = position;
			effect.Caliber = 75;
			effect.Height = 75;
			effect.Duration = 3000;
			effect.AddAngles(0, 90);
			cue.Effects.Add(effect);
			return cue;
		}

		private static UserControl Waveform(MainForm form)
		{
			return Gui.Field<UserControl>(form, "waveform_userControl");
		}

		// The waveform panel's x for a time, at the panel's zoom and start.
		private static int X(MainForm form, int milliseconds)
		{
			// Converts the time to a sample index (milliseconds × frequency / 1000), subtracts the
			// start and scales by the zoom. For example, with a frequency of 44100, a start of 0
			// and a zoom of 0.01, 1000 ms gives 44100 × 0.01 = 441.
			int frequency = Gui.Field<VSDSupport.VisualCreator.Waveform>(form, "waveform").WaveformFrequency;
			// The product is taken in long so that milliseconds × frequency cannot overflow int.
			// The division by 1000 is done in integers, before the float start is subtracted.
			return (int)Math.Round(((long)milliseconds * frequency / 1000 - Gui.Field<float>(form, "waveformStartTime")) * Gui.Field<float>(form, "waveformZoomingFactor"));
		}

		// A click in the waveform above the cue strip pauses there; returns the paused time.
		private static int PauseAt(MainForm form, int milliseconds)
		{
			// A y of 20 lies above the cue strip, so the click pauses the playback instead of
			// selecting a cue.
			Gui.Call(form, "splitContainer2_Panel2_MouseDown", Waveform(form), new MouseEventArgs(MouseButtons.Left, 1, X(form, milliseconds), 20, 0));
			Gui.Call(form, "splitContainer2_Panel2_MouseUp", Waveform(form), new MouseEventArgs(MouseButtons.Left, 1, X(form, milliseconds), 20, 0));
			return Gui.Field<int>(form, "waveformPausedTime");
		}

		// A click in the cue strip at the bottom of the waveform panel.
		private static void ClickCueStrip(MainForm form, int x)
		{
			// Two pixels above the bottom edge lies inside the cue strip, where a click selects
			// the cue drawn at that x.
			int y = Waveform(form).ClientSize.Height - 2;
			Gui.Call(form, "splitContainer2_Panel2_MouseDown", Waveform(form), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
			Gui.Call(form, "splitContainer2_Panel2_MouseUp", Waveform(form), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		// The key held down for one tick of the timer, as the renderer reads the keyboard.
		private static void HoldKey(MainForm form, Keys key)
		{
			// The show player's key state holds one flag for each key code. Raising a key's flag
			// for a single tick means each call moves a selection exactly once.
			object keyState = Gui.Field<object>(form.showPlayer, "keyState");
			bool[] pressed = (bool[])keyState.GetType().GetField("pressed").GetValue(keyState);
			pressed[(int)key] = true;
			Gui.Call(form, "timer_Tick", null, EventArgs.Empty);
			pressed[(int)key] = false;
		}

		// A press, moves of a few pixels at a time, as a mouse reports them, and a release in the
		// 3D view.
		private static void Drag(MainForm form, Point from, int dx, int dy)
		{
			UserControl viewer = Gui.Field<UserControl>(form, "viewer_userControl");
			Gui.Call(form, "splitContainer3_Panel1_MouseDown", viewer, new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
			// One move for about every 3 pixels of the longer axis, plus one: a 30-pixel drag
			// makes 11 moves. The last move, at i = moves, lands exactly on the end point.
			int moves = Math.Max(Math.Abs(dx), Math.Abs(dy)) / 3 + 1;
			for (int i = 1; i <= moves; i++)
			{
				Gui.Call(form, "splitContainer3_Panel1_MouseMove", viewer, new MouseEventArgs(MouseButtons.Left, 0, from.X + dx * i / moves, from.Y + dy * i / moves, 0));
			}
			Gui.Call(form, "splitContainer3_Panel1_MouseUp", viewer, new MouseEventArgs(MouseButtons.Left, 1, from.X + dx, from.Y + dy, 0));
		}

		private static Point Screen(MainForm form, VisualModelPosition position)
		{
			return Screen(form, position.X, position.Y, position.Z);
		}

		private static Point Screen(MainForm form, float x, float y, float z)
		{
			Point point = new Point();
			// The assertion fails the test if the point does not project onto the screen, instead
			// of letting a drag start from an unset point.
			Assert.True(form.showPlayer.ProjectVertexOnScreen(x, y, z, ref point));
			return point;
		}

		private static VisualModelPosition[] Positions(MainForm form)
		{
			// Only the first model's positions are read: the one site NewProject creates.
			return form.project.Environment.Models[0].PositionCollection.Positions.ToArray();
		}

		private static string PositionNames(MainForm form)
		{
			return string.Join(" ", Positions(form).Select(p => p.Name));
		}

		// The script's cue times, a selected cue's marked with *.
		private static string Times(MainForm form)
		{
			return string.Join(" ", form.project.Script.Cues.Select(c => c.Time + (c.IsSelected ? "*" : "")));
		}

		private static string Angles(VisualScriptCueEffect effect)
		{
			return string.Join(",", effect.Angles.Select(a => a.Pan + "-" + a.Tilt));
		}

		private static string Describe(VisualScriptCueEffect effect)
		{
			// An empty reference leaves two spaces between the duration and the angles.
			return effect.EffectName + " " + effect.PositionName + " " + effect.Caliber + " " + effect.Duration + " " + effect.EffectRef + " " + Angles(effect);
		}

		// The editor of a property grid item in the Cue Effects window, found by the item's key.
		private static Control GridEditor(CueEffectsForm window, string key)
		{
			// Both searches look through all nested controls. Indexing [0] throws when no control
			// has the key, which fails the test.
			Control grid = window.Controls.Find("cueEffectProperties_vsdPropertyGrid", true)[0];
			return grid.Controls.Find(key, true)[0];
		}

		private static void SelectItem(ListView list, int index)
		{
			// The list is cleared first, so the new index is the only selected item and the grid
			// shows that item's properties.
			list.SelectedIndices.Clear();
			list.SelectedIndices.Add(index);
		}
	}
}

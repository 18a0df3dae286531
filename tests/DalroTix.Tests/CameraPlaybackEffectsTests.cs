/*
 * Drives the main window's camera, playback, waveform and effects jobs by calling their event
 * handlers directly through Gui, then checks private state read back by reflection. Inputs come
 * from WriteTone, which generates a WAV file, and SetProjectFiles, which loads that file and the
 * sample effect files through the Project Properties dialog; AddSite supplies positions for the
 * shooting tests. Waveform checks read the panel's back-buffer bitmap and count pixels of the
 * configured colours, and DrawWaveform forces a redraw at a chosen zoom and start frame. Every
 * test runs inside Gui.Run on a fresh MainForm, and each dialog answer is registered before the
 * handler that opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
	/// <summary>
	/// The camera, playback, waveform panel and effects library jobs, each from the handler the
	/// user starts it with.
	/// </summary>
	public class CameraPlaybackEffectsTests
	{
		/// <summary>
		/// Builds a single-click MouseEventArgs at (x, y) and passes it to the named handler with a
		/// null sender. A wheel turn is a delta of 120 with MouseButtons.None.
		/// </summary>
		private static void Mouse(object target, string name, int x, int y, MouseButtons button = MouseButtons.Left, int delta = 0)
		{
			Gui.Call(target, name, null, new MouseEventArgs(button, 1, x, y, delta));
		}

		/// <summary>
		/// A 16-bit stereo WAV at 8000 Hz: a sine on the left channel, silence on the right.
		/// </summary>
		private static string WriteTone(int seconds)
		{
			// Every call writes into a new folder, so two tones made in one test never overwrite
			// each other.
			string path = Path.Combine(Gui.NewFolder(), "tone.wav");
			// Each frame is one left and one right 16-bit sample, 4 bytes in all. For example, 20
			// s gives 160000 frames and 640000 data bytes.
			int frames = 8000 * seconds;
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				w.Write("RIFF".ToCharArray());
				// The RIFF size counts everything after this field: the 36 header bytes that
				// follow plus the data.
				w.Write(36 + frames * 4);
				w.Write("WAVEfmt ".ToCharArray());
				// A PCM format chunk: 16 bytes long, format 1, 2 channels.
				w.Write(16);
				w.Write((short)1);
				w.Write((short)2);
				w.Write(8000);
				// Byte rate and block align follow from 2 channels of 2 bytes: 8000 * 4 = 32000
				// bytes a second and 4 bytes a frame.
				w.Write(8000 * 4);
				w.Write((short)4);
				w.Write((short)16);
				w.Write("data".ToCharArray());
				w.Write(frames * 4);
				for (int i = 0; i < frames; i++)
				{
					// A 440 Hz sine at amplitude 20000, which fits inside short's ±32767. The
					// right sample is always 0, and the channel test depends on that.
					w.Write((short)(Math.Sin(i * 2 * Math.PI * 440 / 8000) * 20000));
					w.Write((short)0);
				}
			}
			return path;
		}

		/// <summary>
		/// Project > Properties with the music and the sample effect library and effect manager.
		/// </summary>
		private static void SetProjectFiles(MainForm form, string music)
		{
			// The answer is registered before the menu handler runs, so it is ready when the
			// Properties window opens. It fills the three file boxes and presses OK.
			Gui.WhenModal(f =>
			{
				ProjectPropertiesForm p = (ProjectPropertiesForm)f;
				p.musicFilename_textBox.Text = music;
				// Both effect files are taken from the Resources folder beside the running
				// application.
				p.effectsLibraryFilename_textBox.Text = Application.StartupPath + "/Resources/Effects/Default.lib";
				p.effectManagerFilename_textBox.Text = Application.StartupPath + "/Resources/Effects/Default.efx";
				Gui.Click(f, "OK");
			});
			Gui.Handler(form, "projectPropertiesToolStripMenuItem_Click");
		}

		/// <summary>
		/// A site with two positions, the first one selected, made the current site.
		/// </summary>
		private static void AddSite(MainForm form)
		{
			VisualModel site = form.project.Environment.AddModel("Site");
			VisualModelPosition p1 = site.PositionCollection.AddPosition("P1");
			p1.X = 10;
			p1.Z = 20;
			// Only P1 is selected, so shots land at its X 10, Z 20, and the double-click test
			// expects exactly that.
			p1.IsSelected = true;
			site.PositionCollection.AddPosition("P2").X = -30;
			// The site is switched to by index 0, which assumes the new model is the environment's
			// first.
			form.showPlayer.SwitchSite(0);
		}

		private static int CountPixels(Bitmap bitmap, Color color)
		{
			int count = 0;
			for (int x = 0; x < bitmap.Width; x++)
			{
				for (int y = 0; y < bitmap.Height; y++)
				{
					// Colours are compared by ToArgb because Color equality also compares names,
					// and a pixel read back never equals a named colour.
					if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
					{
						count++;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// The waveform panel's back layer drawn at the given zoom and start frame.
		/// </summary>
		private static Bitmap DrawWaveform(MainForm form, float zoom, float start)
		{
			// The private zoom and start fields are set directly, so the drawing does not depend
			// on earlier clicks or playback.
			typeof(MainForm).GetField("waveformZoomingFactor", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, zoom);
			typeof(MainForm).GetField("waveformStartTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, start);
			Gui.Call(form, "UpdateWaveformBackBuffer");
			// The back buffer is cloned so the returned bitmap keeps this drawing when a later
			// redraw overwrites the buffer.
			return (Bitmap)Gui.Field<Bitmap>(form, "waveformBackBufferBack").Clone();
		}

		private static Color WaveColor(MainForm form)
		{
			return Gui.Field<CreatorOptions>(form, "settings").GuiSettings.WaveformWaveColor;
		}

		private static string[] Shots(MainForm form)
		{
			// Returns the names of the effects the player has shot so far, in order. It is a copy,
			// so later shots do not change an array already taken.
			return Gui.Field<List<string>>(form.showPlayer, "shotEffects").ToArray();
		}

		[Fact]
		public void CameraToolMovesTheViewAndCaptureStoresItInTheSelectedCueUntilRemoved()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				VisualShowPlayer player = form.showPlayer;
				Gui.Handler(form, "positionSelection_toolStripButton_Click");
				// Escape after choosing the position-selection tool must give the camera tool
				// back.
				Gui.Call(form, "MainForm_KeyDown", null, new KeyEventArgs(Keys.Escape));
				Assert.True(Gui.Field<ToolStripButton>(form, "cameraTool_toolStripButton").Checked);

				// A drag of 40 pixels across and 20 down must end at RX 5 and RY 10; one wheel
				// notch must then give Z -1970.
				Mouse(form, "splitContainer3_Panel1_MouseDown", 100, 100);
				Mouse(form, "splitContainer3_Panel1_MouseMove", 140, 120);
				Mouse(form, "splitContainer3_Panel1_MouseUp", 140, 120);
				Assert.Equal(5f, player.GetCameraRX());
				Assert.Equal(10f, player.GetCameraRY());
				Mouse(form, "splitContainer3_Panel1_MouseWheel", 0, 0, MouseButtons.None, 120);
				Assert.Equal(-1970f, player.GetCameraZ());
				Gui.Handler(form, "leftView_toolStripButton_Click");
				Assert.Equal(new[] { 0f, 90f }, new[] { player.GetCameraRX(), player.GetCameraRY() });

				VisualScriptCue cue = form.project.Script.get_Cues(0);
				// Capture writes into the selected cue and adds no cue: CueCount stays 1.
				cue.IsSelected = true;
				Gui.Handler(form, "captureToolStripMenuItem_Click");
				Assert.True(cue.CameraSet);
				Assert.Equal(new[] { 0f, 500f, -1970f, 0f, 90f }, new[] { cue.CameraX, cue.CameraY, cue.CameraZ, cue.CameraRX, cue.CameraRY });
				Assert.Equal(2000, cue.CameraTransitionTime);
				Assert.Equal(1, form.project.Script.CueCount);

				List<string> shown = new List<string>();
				// The Yes answer is registered before the remove handler. Its question text is
				// recorded, so the assertion checks both that the question was asked and that it
				// was answered.
				Gui.AnswerMessageBox("Yes", shown);
				Gui.Handler(form, "removeCamera_toolStripButton_Click");
				Assert.Equal(new[] { "Remove the camera information from the selected cues?" }, shown);
				Assert.False(cue.CameraSet);
			});
		}

		[Fact]
		public void MediaButtonsPlayTheShowAndItsMusicAndThePanelsFollow()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				SetProjectFiles(form, WriteTone(20));
				VisualShowPlayer player = form.showPlayer;
				int width = Gui.Field<SplitterPanel>(form, "waveformPanel").ClientSize.Width;
				// Zoomed in until less than four seconds are visible, so that Forward leaves them.
				while (width / Gui.Field<float>(form, "waveformZoomingFactor") > 4 * 4000)
				{
					Mouse(form, "splitContainer2_Panel2_MouseDown", width - 46, 5);
				}

				Gui.Handler(form, "play_toolStripButton_Click");
				Assert.True(Gui.Field<bool>(player, "musicPlaying"));
				Assert.Equal(0, Gui.Field<int>(player, "musicTime"));
				// The real music clock runs for 200 ms, so the next tick must move the play time
				// by at least that. The 2000 upper bound allows for a slow machine.
				Thread.Sleep(200);
				Gui.Handler(form, "timer_Tick");
				Assert.InRange(Gui.Field<int>(form, "waveformPlayTime"), 200, 2000);

				Gui.Handler(form, "fastForward_toolStripButton_Click");
				int time = Gui.Field<int>(form, "waveformPlayTime");
				// Forward jumps about five seconds past the 200+ ms already played, and the show
				// and music clocks must both follow it.
				Assert.InRange(time, 5200, 7000);
				Assert.Equal(time, Gui.Field<int>(player, "showTime"));
				Assert.Equal(time, Gui.Field<int>(player, "musicTime"));
				Gui.Handler(form, "timer_Tick");
				// After the tick the view has scrolled. Its start frame is the play time in frames
				// (ms * 4) or up to one second (4000 frames) past it.
				Assert.InRange(Gui.Field<float>(form, "waveformStartTime"), time * 4, time * 4 + 4000);

				Gui.Handler(form, "rewind_toolStripButton_Click");
				// Rewind must step back by between four and five seconds.
				Assert.InRange(Gui.Field<int>(player, "musicTime"), time - 5000, time - 4000);
				Gui.Handler(form, "pause_toolStripButton_Click");
				Assert.False(Gui.Field<bool>(player, "musicPlaying"));
				Gui.Handler(form, "play_toolStripButton_Click");
				Assert.True(Gui.Field<bool>(player, "musicPlaying"));
				Gui.Handler(form, "stop_toolStripButton_Click");
				Assert.False(Gui.Field<bool>(player, "musicPlaying"));
				Assert.False(Gui.Field<bool>(player, "showPlaying"));
				// From a stopped state, Go to Begin restarts both the show and the music at time
				// 0.
				Gui.Handler(form, "goToBegin_toolStripButton_Click");
				Assert.True(Gui.Field<bool>(player, "showPlaying"));
				Assert.True(Gui.Field<bool>(player, "musicPlaying"));
				Assert.Equal(0, Gui.Field<int>(player, "musicTime"));
			});
		}

		[Fact]
		public void WaveformIsDrawnAndItsClicksWheelIconsAndFilterWork()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				SetProjectFiles(form, WriteTone(10));
				// A 10 s tone must leave more than 1000 wave-coloured pixels in the first drawing.
				Assert.True(CountPixels(Gui.Field<Bitmap>(form, "waveformBackBufferBack"), WaveColor(form)) > 1000);

				// A click sets the time: x / zoom + start gives the sample, at 4000 samples a second.
				float zoom = Gui.Field<float>(form, "waveformZoomingFactor");
				Mouse(form, "splitContainer2_Panel2_MouseDown", 100, 30);
				int time = Gui.Field<int>(form, "waveformPausedTime");
				// The click's x is turned into a frame (x / zoom) and then into milliseconds (*
				// 1000 / 4000). For example, with zoom 0.05, x 100 is frame 2000, which is 500 ms.
				Assert.Equal((int)(100 / zoom * 1000 / 4000), time);
				Assert.Equal("PAUSE", Gui.Field<object>(form, "waveformStatus").ToString());

				// A camera cue made there is drawn; filtering camera cues out hides it.
				Gui.Handler(form, "captureCamera_toolStripButton_Click");
				// The reverse mapping: ms * 4 gives the frame, and * zoom gives the pixel. So 500
				// ms at zoom 0.05 is x 100, where the cue marker must show at row 5.
				int x = (int)(time * 4 * zoom);
				Color marker = Gui.Field<CreatorOptions>(form, "settings").GuiSettings.WaveformCueMarkerColor;
				Assert.Equal(marker.ToArgb(), Gui.Field<Bitmap>(form, "waveformBackBufferBack").GetPixel(x, 5).ToArgb());
				ToolStripMenuItem filterCamera = Gui.Field<ToolStripMenuItem>(form, "filterCameraToolStripMenuItem");
				// Clicking the Camera filter item unchecks it, and the redraw must drop the marker
				// at that pixel.
				Gui.Call(form, "filterWaveform_contextMenuStrip_ItemClicked", null, new ToolStripItemClickedEventArgs(filterCamera));
				Assert.False(filterCamera.Checked);
				Assert.NotEqual(marker.ToArgb(), Gui.Field<Bitmap>(form, "waveformBackBufferBack").GetPixel(x, 5).ToArgb());

				// A double-click plays from where it is made.
				Control control = Gui.Field<Control>(form, "waveform_userControl");
				// DoubleClick carries no coordinates, so the point is given through the cursor
				// position in screen coordinates.
				Cursor.Position = control.PointToScreen(new Point(200, 30));
				Gui.Handler(form, "waveform_userControl_DoubleClick");
				Assert.Equal("PLAY", Gui.Field<object>(form, "waveformStatus").ToString());
				Assert.Equal((int)(200 / zoom * 1000 / 4000), Gui.Field<int>(form.showPlayer, "musicTime"));

				// The wheel and the zoom-out icon zoom.
				Mouse(form, "waveform_userControl_MouseWheel", 0, 0, MouseButtons.None, 120);
				// One wheel notch adds 120 * 0.00001 = 0.0012 to the zoom. The icon 64 pixels from
				// the right edge then halves it.
				Assert.Equal(zoom + 120 * 0.00001f, Gui.Field<float>(form, "waveformZoomingFactor"));
				int width = Gui.Field<SplitterPanel>(form, "waveformPanel").ClientSize.Width;
				Mouse(form, "splitContainer2_Panel2_MouseDown", width - 64, 5);
				Assert.Equal((zoom + 120 * 0.00001f) / 2, Gui.Field<float>(form, "waveformZoomingFactor"));

				// Zoomed in, a view scrolled by whole cycles of the tone (100 frames are 11 cycles of
				// 440 Hz) draws the wave as the view at the start does.
				Bitmap atStart = DrawWaveform(form, 4, 0);
				Bitmap later = DrawWaveform(form, 4, 2000);
				Color text = Gui.Field<CreatorOptions>(form, "settings").GuiSettings.WaveformTextForeColor;
				// Only the rows above the time-label text and the cue markers are compared.
				int waveHeight = Gui.Field<SplitterPanel>(form, "waveformPanel").ClientSize.Height - Gui.Field<Font>(form, "waveformTextFont").Height - Gui.Field<CreatorOptions>(form, "settings").GuiSettings.WaveformCuesSize;
				int differing = 0;
				// Columns where either bitmap has a text-coloured pixel hold grid lines or labels.
				// Those differ with the start time, so such columns are skipped whole.
				for (int column = 3; column < width; column++)
				{
					bool gridLine = false;
					for (int y = 1; y < waveHeight; y++)
					{
						gridLine |= atStart.GetPixel(column, y).ToArgb() == text.ToArgb() || later.GetPixel(column, y).ToArgb() == text.ToArgb();
					}
					for (int y = 0; y < waveHeight && !gridLine; y++)
					{
						// A pixel differs only when it is wave-coloured in one drawing and not in
						// the other.
						if ((atStart.GetPixel(column, y).ToArgb() == WaveColor(form).ToArgb()) != (later.GetPixel(column, y).ToArgb() == WaveColor(form).ToArgb()))
						{
							differing++;
						}
					}
				}
				// This guards against a trivial pass in which neither drawing shows any wave.
				Assert.True(CountPixels(later, WaveColor(form)) > 500);
				Assert.Equal(0, differing);

				// The close icon closes the panel.
				Mouse(form, "splitContainer2_Panel2_MouseDown", width - 10, 5);
				Assert.True(Gui.Field<SplitContainer>(form, "splitContainer2").Panel2Collapsed);
				Assert.False(Gui.Field<ToolStripMenuItem>(form, "waveformPanelToolStripMenuItem").Checked);
			});
		}

		[Fact]
		public void ChannelIconsRedrawTheWaveformWithTheChosenChannels()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				SetProjectFiles(form, WriteTone(10));
				Color wave = WaveColor(form);
				int both = CountPixels(Gui.Field<Bitmap>(form, "waveformBackBufferBack"), wave);

				// The left channel holds the tone, the right one silence.
				Mouse(form, "splitContainer2_Panel2_MouseDown", 5, 5);
				Assert.False(Gui.Field<bool>(form, "leftChannelActive"));
				Assert.True(CountPixels(Gui.Field<Bitmap>(form, "waveformBackBufferBack"), wave) < both / 10);
				// A second click turns the left channel back on and must restore exactly the first
				// count.
				Mouse(form, "splitContainer2_Panel2_MouseDown", 5, 5);
				Assert.Equal(both, CountPixels(Gui.Field<Bitmap>(form, "waveformBackBufferBack"), wave));
			});
		}

		[Fact]
		public void StereoMusicHasTimeLabelsUpToTheEndOfTheTrackOnly()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				SetProjectFiles(form, WriteTone(2));
				// The track's 8000 frames (4000 a second) over the first third of the panel.
				int width = Gui.Field<SplitterPanel>(form, "waveformPanel").ClientSize.Width;
				// Setting zoom to width / 3 / 8000 makes the 2 s track, 8000 frames, span the
				// first third of the panel.
				typeof(MainForm).GetField("waveformZoomingFactor", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, width / 3f / 8000);
				Gui.Call(form, "UpdateWaveformBackBuffer");

				Bitmap back = Gui.Field<Bitmap>(form, "waveformBackBufferBack");
				Color text = Gui.Field<CreatorOptions>(form, "settings").GuiSettings.WaveformTextForeColor;
				int[] gridLines = new int[2];
				for (int x = 0; x < width; x++)
				{
					if (back.GetPixel(x, 4).ToArgb() == text.ToArgb())
					{
						// Text-coloured pixels on row 4 are counted as grid lines. The one-pixel
						// margin keeps a line drawn at the track's last frame on the left side,
						// and the right side must have none.
						gridLines[x <= width / 3 + 1 ? 0 : 1]++;
					}
				}
				Assert.True(gridLines[0] > 1);
				Assert.Equal(0, gridLines[1]);

				// Zoomed in to one frame across the panel, the labels still step on frame by frame.
				Thread drawing = new Thread(() => DrawWaveform(form, width, 0));
				drawing.IsBackground = true;
				drawing.Start();
				Assert.True(drawing.Join(10000));
			});
		}

		[Fact]
		public void DoubleClickInTheEffectsAndCueEffectsWindowsShootsAtTheSelectedPositions()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				SetProjectFiles(form, WriteTone(2));
				AddSite(form);
				// The effects window needs the library loaded by SetProjectFiles and the site with
				// a selected position from AddSite.
				Gui.Handler(form, "effectsLibraryWindowToolStripMenuItem_Click");
				EffectsForm effects = form.effectsForm;
				ListView thumbnails = Gui.Field<ListView>(effects, "effectList_listView");
				thumbnails.Items[0].Selected = true;
				Mouse(effects, "effectList_listView_MouseDoubleClick", 10, 10);
				Assert.Equal(new[] { "Red Peony" }, Shots(form));
				// The shot point is the selected position's (X, Y, Z) = (10, 0, 20).
				Assert.Equal(new[] { 10f, 0f, 20f }, Gui.Field<List<float[]>>(form.showPlayer, "shotPoints")[0]);

				DataGridView grid = Gui.Field<DataGridView>(effects, "effectList_dataGridView");
				grid.ClearSelection();
				// The grid is a second view of the same effects, so a selection there shoots too.
				// Its row 3 is Gold Willow.
				grid.Rows[3].Selected = true;
				Mouse(effects, "effectList_dataGridView_MouseDoubleClick", 10, 10);
				Assert.Equal(new[] { "Red Peony", "Gold Willow" }, Shots(form));

				Gui.Handler(form, "markCue_toolStripButton_Click");
				Gui.Handler(form, "cueEffectsWindowToolStripMenuItem_Click");
				// The window is pointed at the cue that Mark Cue left selected. Single fails if
				// none or several are selected.
				form.cueEffectsForm.ShowCueEffects(form.project.Script.Cues.Single(c => c.IsSelected));
				ListView cueEffects = Gui.Field<ListView>(form.cueEffectsForm, "cueEffects_listView");
				cueEffects.Items[0].Selected = true;
				Mouse(form.cueEffectsForm, "cueEffects_listView_MouseDoubleClick", 10, 10);
				Assert.Equal(new[] { "Red Peony", "Gold Willow", "Red Peony" }, Shots(form));
				Assert.Equal(new[] { 10f, 0f, 20f }, Gui.Field<List<float[]>>(form.showPlayer, "shotPoints")[2]);
			});
		}

		[Fact]
		public void TestFireWithACaliberThatIsNotAPositiveNumberIsRefused()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				SetProjectFiles(form, WriteTone(2));
				AddSite(form);
				Gui.Handler(form, "effectsLibraryWindowToolStripMenuItem_Click");
				EffectsForm effects = form.effectsForm;
				Gui.Field<ListView>(effects, "effectList_listView").Items[0].Selected = true;
				// "0" must be refused, and then "2.5". Each double-click has its own registered OK
				// answer, so two messages are recorded and nothing is shot.
				Gui.Field<ComboBox>(effects, "caliber_ultraComboEditor").Text = "0";
				List<string> shown = new List<string>();
				Gui.AnswerMessageBox("OK", shown);
				Mouse(effects, "effectList_listView_MouseDoubleClick", 10, 10);
				// A decimal caliber is no whole number of millimetres either.
				Gui.Field<ComboBox>(effects, "caliber_ultraComboEditor").Text = "2.5";
				Gui.AnswerMessageBox("OK", shown);
				Mouse(effects, "effectList_listView_MouseDoubleClick", 10, 10);
				Assert.Equal(new[] { "The caliber must be a number greater than zero.", "The caliber must be a number greater than zero." }, shown);
				Assert.Empty(Shots(form));
			});
		}

		[Fact]
		public void EffectsLibraryWindowShowsThumbnailsAndAFilteredSortedGrid()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				SetProjectFiles(form, WriteTone(2));
				Gui.Handler(form, "effectsLibraryWindowToolStripMenuItem_Click");
				EffectsForm effects = form.effectsForm;
				Assert.True(effects.Visible);
				ListView thumbnails = Gui.Field<ListView>(effects, "effectList_listView");
				// The sample library shows 8 thumbnails, and the caliber list starts on its
				// largest entry, 125.
				Assert.Equal(8, thumbnails.Items.Count);
				thumbnails.Items[0].Selected = true;
				ComboBox calibers = Gui.Field<ComboBox>(effects, "caliber_ultraComboEditor");
				Assert.Equal(new[] { "75", "100", "125" }, calibers.Items.Cast<object>().Select(i => i.ToString()));
				Assert.Equal("125", calibers.Text);
				Gui.Field<RadioButton>(effects, "largeIcons_radioButton").Checked = true;
				Assert.Equal(new Size(128, 128), thumbnails.LargeImageList.ImageSize);

				Gui.WhenModal(f =>
				{
					FilterForm filter = (FilterForm)f;
					filter.applyFilter_checkBox.Checked = true;
					filter.fieldCaliber_ultraCheckEditor.Checked = true;
					// The filter keeps calibers 75 to 100. Sorting by name and then caliber gives
					// the six rows below, each name's calibers in ascending order.
					filter.caliberFrom_textBox.Text = "75";
					filter.caliberTo_textBox.Text = "100";
					Gui.Click(f, "Apply");
				});
				Gui.Handler(effects, "filter_button_Click");
				Gui.WhenModal(f =>
				{
					SortForm sort = (SortForm)f;
					sort.applySort_checkBox.Checked = true;
					sort.fieldName_checkBox.Checked = true;
					sort.fieldCaliber_checkBox.Checked = true;
					Gui.Click(f, "Apply");
				});
				Gui.Handler(effects, "sort_button_Click");
				DataGridView grid = Gui.Field<DataGridView>(effects, "effectList_dataGridView");
				Assert.Equal(
					new[] { "Blue Chrysanthemum 75", "Blue Chrysanthemum 100", "Gold Mine 75", "Gold Willow 100", "Red Peony 75", "Red Peony 100" },
					grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nameDataGridViewTextBoxColumn"].Value + " " + r.Cells["caliberDataGridViewTextBoxColumn"].Value));
			});
		}
	}
}

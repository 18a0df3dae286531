/*
 * Checks each export by building a show with OpenShow and running the export's handler, with file,
 * folder and message dialogs answered ahead of time through Gui. The written files are then read
 * back with the reader that fits them: XmlSerializer for the player file, raw bytes for the .pyr,
 * Mono.Data.Sqlite for the script, and NPOI for the workbook. OpenShow saves the project and
 * reopens it, so every export works from a loaded project rather than the one built in memory. The
 * video tests use a WinForms timer to act on the progress window while the export's modal loop
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
	/// <summary>
	/// The exports, each from its menu or button: video, player file, VSD project (and its import),
	/// VSD script, and the cue list's CHR and Excel script.
	/// </summary>
	public class ExportsTests
	{
		// A show made in the main window and saved (File > Save As), then opened (File > Open): music,
		// the sample library and effect manager, a site with three positions, a cue at 0 with the
		// scene, site and camera, a cue at 1 s with two effects (one panned to -30) and a cue at
		// 2.5 s with an effect and a beam; the last effect ends at 5 s.
		private static MainForm OpenShow(string folder)
		{
			// Three seconds of mono music at 8000 Hz: a sawtooth rising from -10000 to 9900 in
			// steps of 100, repeating every 200 samples.
			short[] samples = new short[8000 * 3];
			for (int i = 0; i < samples.Length; i++)
				samples[i] = (short)(i % 200 * 100 - 10000);
			WAVUtilities.SaveWAVFile(new Waveform(samples, 1, 8000), Path.Combine(folder, "music.wav"));
			// The library and effect manager are copied from the test's working directory, so the
			// show uses its own copies in the new folder.
			File.Copy("Resources/Effects/Default.lib", Path.Combine(folder, "Default.lib"));
			File.Copy("Resources/Effects/Default.efx", Path.Combine(folder, "Default.efx"));
			// Writes the two-byte file the site's stage points to, so the stage file exists and
			// can be copied by the export.
			File.WriteAllBytes(Path.Combine(folder, "field.bmp"), new byte[] { 66, 77 });

			MainForm form = Gui.NewMainForm();
			VisualCreatorProject project = form.project;
			project.Name = "show";
			project.MusicFilename = Path.Combine(folder, "music.wav");
			project.LibraryFilename = Path.Combine(folder, "Default.lib");
			project.EffectManagerFilename = Path.Combine(folder, "Default.efx");
			VisualModel site = project.Environment.AddModel("Field");
			site.StageFilename = Path.Combine(folder, "field.bmp");
			site.RebuildHierarchyTreeFromStageFilename();
			for (int i = 1; i <= 3; i++)
				site.PositionCollection.AddPosition("P" + i).X = i * 10;
			// The script already holds a cue at 0. It gets the site and the camera here, with
			// CameraTransitionTime 2.
			VisualScriptCue cue = project.Script.Cues[0];
			cue.ModelName = "Field";
			cue.CameraSet = true;
			cue.CameraZ = -40;
			cue.CameraTransitionTime = 2;
			cue = project.Script.InsertCue(1000);
			cue.Effects.Add(Effect("Red Peony", "P1", 75, 3000, -30));
			cue.Effects.Add(Effect("Gold Willow", "P2", 100, 4000, 0));
			cue = project.Script.InsertCue(2500);
			cue.Effects.Add(Effect("Blue Chrysanthemum", "P3", 75, 2000, 10));
			VisualScriptCueBeam beam = new VisualScriptCueBeam();
			beam.PositionName = "P3";
			beam.VisualString = "beam(FF0000*10*45)";
			cue.Beams.Add(beam);
			// Each file dialog answer is used once, so Save As and Open each get their own.
			Gui.AnswerFileDialog(Path.Combine(folder, "show.vsc"));
			Gui.Handler(form, "saveAsToolStripMenuItem_Click");
			Gui.AnswerFileDialog(Path.Combine(folder, "show.vsc"));
			Gui.Handler(form, "openToolStripMenuItem_Click");
			return form;
		}

		private static VisualScriptCueEffect Effect(string name, string position, int caliber, int duration, int pan)
		{
			VisualScriptCueEffect effect = new VisualScriptCueEffect();
			effect.EffectName = name;
			effect.PositionName = position;
			effect.Caliber = caliber;
			// The height is twice the caliber. For example, 75 gives 150, the last number in the
			// exported shoot(...) text.
			effect.Height = caliber * 2;
			effect.Duration = duration;
			effect.ColorString = "FF2020";
			effect.AddAngles(pan, 20);
			// addr 26 appears as 26 in the CHR and SQLite outputs and as 01A, hexadecimal, in the
			// workbook.
			effect.SetAdditionalFieldValue("addr", "26");
			effect.EffectRef = "R" + caliber;
			return effect;
		}

		// Answers the next message boxes, one after the other, with these buttons, and records their
		// texts in 'shown'.
		private static void AnswerMessageBoxes(List<string> shown, params string[] buttons)
		{
			Gui.WhenModal(box =>
			{
				shown.Add(Gui.Field<string>(box, "msgbox_text"));
				// The next box's answer is registered before this box is closed, so the following
				// box finds it ready. With one button left, nothing more is registered.
				if (buttons.Length > 1)
					AnswerMessageBoxes(shown, buttons[1]);
				Gui.Click(box, buttons[0]);
			});
		}

		// Producer > Create Video..., with 'answer' acting in the Create Video window.
		private static void CreateVideo(MainForm form, Action<CreateVideoForm> answer)
		{
			Gui.WhenModal(dialog => answer((CreateVideoForm)dialog));
			Gui.Handler(form, "createVideoToolStripMenuItem_Click");
		}

		[Fact]
		public void CreateVideoRendersEveryFrameOfTheShowToTheChosenFile()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				MainForm form = OpenShow(folder);
				string video = Path.Combine(folder, "show.avi");
				// While the frames render, the Create Video button cannot be clicked again.
				bool? clickableWhileRendering = null;
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 1;
				CreateVideo(form, dialog =>
				{
					timer.Tick += (sender, e) =>
					{
						if (Gui.OpenForms().Exists(f => f is ProgressCancelMessageForm && f.Visible))
						{
							timer.Stop();
							clickableWhileRendering = Gui.Field<Button>(dialog, "createVideoOK_button").Enabled;
						}
					};
					// The timer starts once the file dialog is answered. It then polls every
					// millisecond for the visible progress window and records once whether the OK
					// button is enabled.
					Gui.AnswerFileDialog(video, () => timer.Start());
					Gui.Field<Button>(dialog, "createVideoOK_button").PerformClick();
				});

				Assert.False(clickableWhileRendering);
				// The show lasts 5 s: 125 frames of 40 ms at the 25 frames per second the window
				// starts with, in its 640x360 preset.
				string[] lines = File.ReadAllLines(video);
				// Five seconds at 25 fps are 125 frames of 40 ms. With the header line the file
				// has 126 lines, and the last frame starts at 124 * 40 = 4960 ms.
				Assert.StartsWith("video frames 640x360 at 25 fps", lines[0]);
				Assert.Equal(126, lines.Length);
				Assert.Equal("40\t", lines[2]);
				Assert.Equal("4960\t", lines[125]);
				Assert.DoesNotContain(Gui.OpenForms(), f => f is ProgressCancelMessageForm || f is CreateVideoForm);
			});
		}

		[Fact]
		public void CreateVideoCancelledWhileRenderingRemovesTheFileAndSaysSo()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				MainForm form = OpenShow(folder);
				string video = Path.Combine(folder, "show.avi");
				List<string> shown = new List<string>();
				bool cancelled = false;
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 1;
				timer.Tick += (sender, e) =>
				{
					foreach (Form f in Gui.OpenForms())
					{
						// The cancelled flag and the timer stop make the Cancel button be pressed
						// only once. The message answer is registered just before, for the box the
						// cancel brings up.
						if (f is ProgressCancelMessageForm && f.Visible && !cancelled)
						{
							cancelled = true;
							timer.Stop();
							Gui.AnswerMessageBox("OK", shown);
							((ProgressCancelMessageForm)f).cancel_button.PerformClick();
						}
					}
				};
				CreateVideo(form, dialog =>
				{
					Gui.AnswerFileDialog(video, () => timer.Start());
					Gui.Field<Button>(dialog, "createVideoOK_button").PerformClick();
				});

				Assert.True(cancelled);
				Assert.Equal(new[] { "Video rendering aborted." }, shown);
				Assert.False(File.Exists(video));
			});
		}

		[Fact]
		public void CreateVideoWithNoCodecChosenAsksForOneAndRendersNothing()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				MainForm form = OpenShow(folder);
				List<string> shown = new List<string>();
				CreateVideo(form, dialog =>
				{
					// With no codec chosen, OK must show the message and leave the dialog open.
					// Cancel then closes it so the menu handler returns.
					dialog.codec_comboBox.SelectedIndex = -1;
					Gui.AnswerMessageBox("OK", shown);
					Gui.Field<Button>(dialog, "createVideoOK_button").PerformClick();
					Assert.True(dialog.Visible);
					Gui.Field<Button>(dialog, "createVideoCancel_button").PerformClick();
				});

				Assert.Equal(new[] { "Please select a video codec." }, shown);
				Assert.Empty(Directory.GetFiles(folder, "*.avi"));
			});
		}

		[Fact]
		public void CreatePlayerFileWritesTheProjectToTheVfx()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				MainForm form = OpenShow(folder);
				string vfx = Path.Combine(folder, "show.vfx");
				Gui.AnswerFileDialog(vfx);
				Gui.Handler(form, "createPlayerFileToolStripMenuItem_Click");

				VisualPlayerPackage package;
				using (FileStream stream = File.OpenRead(vfx))
					package = (VisualPlayerPackage)new XmlSerializer(typeof(VisualPlayerPackage)).Deserialize(stream);
				Assert.Equal(Path.Combine(folder, "music.wav"), package.MusicFilename);
				Assert.Equal(Path.Combine(folder, "Default.lib"), package.LibraryFilename);
				Assert.Equal(new[] { 0, 1000, 2500 }, package.Script.Cues.ConvertAll(c => c.Time));
				Assert.Equal("P2", package.Script.Cues[1].Effects[1].PositionName);
				Assert.Equal("beam(FF0000*10*45)", package.Script.Cues[2].Beams[0].VisualString);
				Assert.Equal(3, package.Environment.get_Models("Field").PositionCollection.PositionCount);
				Assert.DoesNotContain(Gui.OpenForms(), f => f is MessageForm && f.Visible);
			});
		}

		[Fact]
		public void ExportVSDProjectWritesThePyrBesideItsFilesAndImportVSDProjectReadsItBack()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				MainForm form = OpenShow(folder);
				string target = Gui.NewFolder();
				Gui.AnswerFolderDialog(target);
				// The library and the project file below are open in another program that lets others only
				// read them, as read-only files would.
				using (File.Open(Path.Combine(folder, "Default.lib"), FileMode.Open, FileAccess.Read, FileShare.Read))
					Gui.Handler(form, "exportVSDProjectToolStripMenuItem_Click");

				foreach (string name in new[] { "show.pyr", "show.scx", "show.chr", "show.pos", "Default.lib", "Default.efx", "Models/Field/field.bmp" })
					Assert.True(File.Exists(Path.Combine(target, name)), name);
				// The .pyr names the files beside it; the WAV music stays where it is.
				byte[] pyr = File.ReadAllBytes(Path.Combine(target, "show.pyr"));
				// Reads field i of the .pyr: 256 bytes in code page 1252 starting at byte 10 + i *
				// 256. Trailing spaces are trimmed and backslashes turned into slashes so the
				// value compares with Path.Combine.
				Func<int, string> entry = i => Encoding.GetEncoding(1252).GetString(pyr, 10 + i * 256, 256).TrimEnd(' ').Replace('\\', '/');
				Assert.Equal(Path.Combine(target, "show.scx"), entry(1));
				Assert.Equal(Path.Combine(target, "Default.efx"), entry(4));
				Assert.Equal(Path.Combine(folder, "music.wav"), entry(7));
				Assert.Equal(Path.Combine(target, "Default.lib"), entry(11));
				// The open project keeps its own files.
				Assert.Equal(Path.Combine(folder, "Default.lib"), form.project.LibraryFilename);
				Assert.Equal(Path.Combine(folder, "field.bmp"), form.project.Environment.get_Models(0).StageFilename);

				// The second file dialog answer is registered only when the first is used: the
				// .pyr to read, then the .vsc to write.
				Gui.AnswerFileDialog(Path.Combine(target, "show.pyr"), () => Gui.AnswerFileDialog(Path.Combine(target, "imported.vsc")));
				using (File.Open(Path.Combine(target, "show.pyr"), FileMode.Open, FileAccess.Read, FileShare.Read))
					Gui.Handler(form, "importVSDProjectToolStripMenuItem_Click");

				VisualCreatorProject project = form.project;
				Assert.True(File.Exists(Path.Combine(target, "imported.vsc")));
				Assert.Equal(Path.Combine(folder, "music.wav"), project.MusicFilename);
				// Backslashes are replaced because the library path read from the .pyr may use
				// them.
				Assert.Equal(Path.Combine(target, "Default.lib"), project.LibraryFilename.Replace('\\', '/'));
				Assert.Equal(3, project.Environment.get_Models("Field").PositionCollection.PositionCount);
				Assert.Equal(new[] { 0, 1000, 2500 }, project.Script.Cues.ConvertAll(c => c.Time));
				Assert.Equal("Field", project.Script.Cues[0].ModelName);
				Assert.Equal(-40, project.Script.Cues[0].CameraZ);
				VisualScriptCueEffect peony = project.Script.Cues[1].Effects[0];
				Assert.Equal("Red Peony P1 75 3000 -30 20", peony.EffectName + " " + peony.PositionName + " " + peony.Caliber + " " + peony.Duration + " " + peony.Angles[0].Pan + " " + peony.Angles[0].Tilt);
				Assert.Single(project.Script.Cues[2].Beams);
			});
		}

		[Fact]
		public void ImportVSDProjectWithAMissingFileNotRepathedIsAbortedAndWritesNothing()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				MainForm form = OpenShow(folder);
				string target = Gui.NewFolder();
				Gui.AnswerFolderDialog(target);
				Gui.Handler(form, "exportVSDProjectToolStripMenuItem_Click");
				// Moving the music makes the .pyr name a file that is gone. The No answer declines
				// the question and OK closes the next box, so the import stops.
				File.Move(Path.Combine(folder, "music.wav"), Path.Combine(folder, "moved.wav"));

				List<string> shown = new List<string>();
				Gui.AnswerFileDialog(Path.Combine(target, "show.pyr"), () => Gui.AnswerFileDialog(Path.Combine(target, "imported.vsc"), () =>
					AnswerMessageBoxes(shown, "No", "OK")));
				Gui.Handler(form, "importVSDProjectToolStripMenuItem_Click");

				Assert.Equal(2, shown.Count);
				Assert.Contains("music.wav', referenced in the importing project, doesn't exist!", shown[0]);
				Assert.False(File.Exists(Path.Combine(target, "imported.vsc")));
				// The three cues of the open show are still there, so the aborted import changed
				// nothing.
				Assert.Equal(3, form.project.Script.CueCount);
			});
		}

		[Fact]
		public void ExportVSDScriptWritesOneEventPerCueEffectCameraAndBeam()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				MainForm form = OpenShow(folder);
				string scx = Path.Combine(folder, "out.scx");
				List<string> shown = new List<string>();
				Gui.AnswerFileDialog(scx, () => Gui.AnswerMessageBox("OK", shown));
				Gui.Handler(form, "exportVSDScriptToolStripMenuItem_Click");

				Assert.Single(shown);
				List<string> rows = new List<string>();
				using (SqliteConnection connection = new SqliteConnection("Data Source=" + scx))
				{
					connection.Open();
					// Every event is read as text and joined with '|' in cue order. The camera
					// cue, each effect and the beam each make one row, five in all.
					SqliteCommand command = new SqliteCommand("SELECT CUE, [TIME], SS, FF, WORLD, CAMERA, CUSTOM2, POS, VISUALREFERENCE, PAN, ADDR, BEAM FROM EVENTS ORDER BY CUE", connection);
					using (IDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							string row = "";
							for (int i = 0; i < reader.FieldCount; i++)
								row += (i > 0 ? "|" : "") + reader[i];
							rows.Add(row);
						}
					}
				}
				Assert.Equal(new[]
				{
					"0|0|0|0|Field|camera(0*0*-40*0*0*0*60*2)|New Scene||||0|",
					"1|256|1|0||||P1|shoot(Red Peony*FF2020*75*150)|-30|26|",
					"2|256|1|0||||P2|shoot(Gold Willow*FF2020*100*200)|0|26|",
					"3|527|2|15||||P3|shoot(Blue Chrysanthemum*FF2020*75*150)|10|26|",
					"4|527|2|15||||P3|||0|beam(FF0000*10*45)",
				}, rows);
			});
		}

		[Fact]
		public void CueListExportScriptWritesTheChrTextAndTheXlsWorkbook()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				MainForm form = OpenShow(folder);
				string chr = Path.Combine(folder, "out.chr");
				Gui.AnswerFileDialog(chr);
				Gui.Handler(form.cueListForm, "export_button_Click");
				string xls = Path.Combine(folder, "out.xls");
				Gui.AnswerFileDialog(xls);
				Gui.Handler(form.cueListForm, "export_button_Click");

				// One row for the cue at 0 (site, scene, camera), one per effect, one for the beam.
				string[] lines = File.ReadAllText(chr, Encoding.GetEncoding(1252)).Split('\n');
				Assert.Equal(6, lines.Length);
				Assert.Equal("", lines[5]);
				Assert.Contains("^\"New Scene\"^\"\"^\"\"^\"camera(0*0*-40*0*0*0*60*2)\"^", lines[0]);
				Assert.StartsWith("1^1^0^0^1^0^^^^26^^\"P1\"^^1^75^^300^^R75^", lines[1]);
				Assert.Contains("^\"-30\"^\"20\"^\"\"^\"shoot(Red Peony*FF2020*75*150)\"^", lines[1]);
				Assert.Contains("^\"beam(FF0000*10*45)\"^", lines[4]);

				// A header row of columns, then the same five events, ADDR in hexadecimal.
				ISheet sheet;
				using (FileStream stream = File.OpenRead(xls))
					sheet = new HSSFWorkbook(stream).GetSheetAt(0);
				// LastRowNum is zero-based: row 0 is the header and rows 1 to 5 are the events.
				// Columns are found by their header names rather than by fixed indexes.
				Assert.Equal(5, sheet.LastRowNum);
				List<string> header = new List<string>();
				foreach (ICell cell in sheet.GetRow(0).Cells)
					header.Add(cell.StringCellValue);
				Assert.Equal("P1", sheet.GetRow(2).GetCell(header.IndexOf("POS")).StringCellValue);
				Assert.Equal("01A", sheet.GetRow(2).GetCell(header.IndexOf("ADDR")).StringCellValue);
				Assert.Equal("beam(FF0000*10*45)", sheet.GetRow(5).GetCell(header.IndexOf("BEAM")).StringCellValue);
				Assert.DoesNotContain(Gui.OpenForms(), f => f is FakeForm && !f.IsDisposed);
			});
		}
	}
}

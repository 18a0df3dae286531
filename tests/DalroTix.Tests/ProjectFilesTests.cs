/*
 * Drives the file commands of MainForm end to end: New, Open, Save, Save As, Close, Quit, project
 * properties, ZIP export and import, the project wizard and the recent files list. Each test runs
 * inside Gui.Run and writes a sample project to a fresh folder with SampleProject. It loads that
 * project into a new MainForm through LoadProject, arms answers for the modal windows with
 * Answers, and then calls a menu handler by name through Gui.Handler. The steps given to Answers
 * are used in the order the windows appear, so they must be armed before the handler runs. Results
 * are checked on the form's fields and by reloading the written .vsc into a new
 * VisualCreatorProject.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
	/// <summary>
	/// The tests share no state; each one makes its own folders, sample files and form, so they can
	/// run in any order.
	/// </summary>
	public class ProjectFilesTests
	{
		[Fact]
		public void NewAsksToSaveThenSavesAndLoadsAnEmptyProjectWithTheDialogsFiles()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string sample = SampleProject(folder);
				byte[] before = File.ReadAllBytes(sample);
				MainForm form = Gui.NewMainForm();
				LoadProject(form, sample);
				// Marking the project modified is what makes New ask to save first; the "No"
				// answer below lets the test check that the old file is left untouched.
				form.projectModified = true;
				List<string> shown = new List<string>();
				// Three windows are answered in this order: the save prompt ("No"), the project
				// properties window, and the file dialog that names the new project.
				Answers(
					MessageBoxAnswer("No", shown),
					properties =>
					{
						SetText(properties, "name_textBox", "Finale");
						SetText(properties, "musicFilename_textBox", Path.Combine(folder, "music.wav"));
						SetText(properties, "effectsLibraryFilename_textBox", Resources("Default.lib"));
						SetText(properties, "effectManagerFilename_textBox", Resources("Default.efx"));
						Gui.Click(properties, "OK");
					},
					dialog => Gui.TypeFileName(dialog, Path.Combine(folder, "new.vsc")));
				Gui.Handler(form, "newToolStripMenuItem_Click");

				// Exactly one prompt was shown, the save question; the properties window and file
				// dialog do not pass through MessageBoxAnswer.
				Assert.Single(shown);
				Assert.Equal(before, File.ReadAllBytes(sample));
				VisualCreatorProject saved = new VisualCreatorProject();
				saved.Load(Path.Combine(folder, "new.vsc"));
				Assert.Equal("Finale", saved.Name);
				Assert.Equal(Resources("Default.efx"), saved.EffectManagerFilename);
				// A new project already holds one cue and no sites; the sample's cues are not
				// carried over.
				Assert.Equal(1, saved.Script.CueCount);
				Assert.Equal(0, saved.Environment.ModelCount);
				Assert.Equal("Finale", form.project.Name);
				Assert.Equal(1, form.project.Script.CueCount);
				Assert.True(Waveform(form).WaveformLength > 0);
				// 15 is the descriptor count that Default.efx gives, so the named effect manager
				// was loaded; the properties test gets 66 when the name is empty.
				Assert.Equal(15, form.effectsForm.effectManager.EffectDescriptorCount);
				Assert.EndsWith("new.vsc", form.Text);
				Assert.False(form.projectModified);
			});
		}

		[Fact]
		public void NewCancelledAtThePropertiesOrTheFileNameLeavesNoProjectAndTheOldFileAsItWas()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string sample = SampleProject(folder);
				byte[] before = File.ReadAllBytes(sample);
				MainForm form = Gui.NewMainForm();
				LoadProject(form, sample);
				form.projectModified = true;
				List<string> shown = new List<string>();
				// First cancel: the save prompt is answered "No" and the properties window is
				// cancelled, so no file dialog ever opens.
				Answers(MessageBoxAnswer("No", shown), properties => Gui.Click(properties, "Cancel"));
				Gui.Handler(form, "newToolStripMenuItem_Click");
				AssertNoProject(form);

				// projectModified is not set on this load, so no save prompt is armed; the
				// properties window is the first modal and the file dialog is cancelled second.
				LoadProject(form, sample);
				Answers(properties =>
				{
					SetText(properties, "musicFilename_textBox", Path.Combine(folder, "music.wav"));
					SetText(properties, "effectsLibraryFilename_textBox", Resources("Default.lib"));
					Gui.Click(properties, "OK");
				}, CancelFileDialog);
				Gui.Handler(form, "newToolStripMenuItem_Click");
				AssertNoProject(form);
				// Save with no project loaded must not write over the old file; the byte
				// comparison below checks this.
				Gui.Handler(form, "saveToolStripMenuItem_Click");
				Assert.Equal(before, File.ReadAllBytes(sample));
			});
		}

		// What File > Close with "No" leaves: nothing of the old project on screen, the commands
		// that need a project disabled.
		private static void AssertNoProject(MainForm form)
		{
			Assert.EndsWith("no project", form.Text);
			Assert.False(form.projectModified);
			Assert.Equal(0, form.project.Environment.ModelCount);
			Assert.Equal(0, Waveform(form).WaveformLength);
			Assert.False(Gui.Field<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);
			Assert.False(Gui.Field<ToolStripMenuItem>(form, "exportProjectToolStripMenuItem").Enabled);
		}

		[Fact]
		public void OpenBringsBackScriptSitesPositionsMusicLibraryAndLayout()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string sample = SampleProject(folder);
				string other = Path.Combine(folder, "other.vsc");
				File.Copy(sample, other);
				MainForm form = Gui.NewMainForm();
				LoadProject(form, sample);
				// These edits are made only in memory; "other" is a copy of the unchanged sample,
				// so after the open the counts must match the saved file and not these edits.
				form.project.Script.InsertCue(3000);
				form.project.Environment.AddModel("Pier");
				form.projectModified = true;
				List<string> shown = new List<string>();
				Answers(MessageBoxAnswer("No", shown), dialog => Gui.TypeFileName(dialog, other));
				Gui.Handler(form, "openToolStripMenuItem_Click");

				VisualCreatorProject project = form.project;
				// 4 cues: the one every new project starts with plus the three SampleProject
				// inserts at 1000, 1500 and 2000.
				Assert.Equal(4, project.Script.CueCount);
				// Cue index 3 is the fourth cue; in the sample only the Bridge cue has an effect,
				// Green Comet, at position Q1.
				Assert.Equal("Q1", project.Script.get_Cues(3).Effects[0].PositionName);
				Assert.Equal(2, project.Environment.ModelCount);
				Assert.Equal(3, project.Environment.get_Models(0).PositionCollection.PositionCount);
				Assert.Equal(12.5f, project.Environment.get_Models(1).PositionCollection.get_Positions("Q2").X);
				Assert.Equal(0, Player(form).GetCurrentSite());
				// The expected waveform length scales with the number passed to Gui.WriteTone:
				// 4000 * 300 / 1000 = 1200 for the sample's music.
				Assert.Equal(4000 * 300 / 1000, Waveform(form).WaveformLength);
				Assert.Equal(8, form.effectLibrary.ShellLibrary.GetShellCount());
				Assert.Equal(15, form.effectsForm.effectManager.EffectDescriptorCount);
				Assert.True(form.effectsForm.Visible);
				// 50 and 60 are the X and Y that SampleProject stores for effectsWindowLayout; the
				// cue effects window was left hidden.
				Assert.Equal(new System.Drawing.Point(50, 60), form.effectsForm.Location);
				Assert.False(form.cueEffectsForm.Visible);
				Assert.EndsWith("other.vsc", form.Text);
				Assert.False(form.projectModified);
				Assert.Single(shown);
			});
		}

		[Fact]
		public void OpenShowsTheWindowForAProjectSavedWithNoCapturedLayout()
		{
			Gui.Run(() =>
			{
				// A scene exported as a .vsc is saved from a new project, with no layout captured.
				string folder = Gui.NewFolder();
				// The scene sets only music, library and effect manager and never touches Layout,
				// so loading it must still give a usable main window.
				Gui.WriteTone(Path.Combine(folder, "music.wav"), 300);
				VisualCreatorProject scene = new VisualCreatorProject();
				scene.MusicFilename = Path.Combine(folder, "music.wav");
				scene.LibraryFilename = Resources("Default.lib");
				scene.EffectManagerFilename = Resources("Default.efx");
				scene.Save(Path.Combine(folder, "scene.vsc"));
				MainForm form = Gui.NewMainForm();
				LoadProject(form, Path.Combine(folder, "scene.vsc"));
				// Lets pending window messages run so that Visible and the control sizes below
				// reflect the loaded layout.
				Application.DoEvents();

				Assert.True(form.Visible);
				// A main menu with a height above zero shows the layout did not shrink it away.
				Assert.True(form.Controls.Find("mainMenu_menuStrip", true)[0].Height > 0);
				Assert.True(form.Controls.Find("mediaControlTools_toolStrip", true)[0].Visible);
				Assert.False(form.effectsForm.Visible);
			});
		}

		[Fact]
		public void RecentFilesSurviveARestartAndOpenTheChosenFile()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string first = SampleProject(folder);
				string second = Path.Combine(folder, "second.vsc");
				File.Copy(first, second);
				MainForm form = Gui.NewMainForm();
				Answers(dialog => Gui.TypeFileName(dialog, first));
				Gui.Handler(form, "openToolStripMenuItem_Click");
				Answers(dialog => Gui.TypeFileName(dialog, second));
				Gui.Handler(form, "openToolStripMenuItem_Click");
				// Disposing this form and creating a new one checks that the recent list is stored
				// outside the form instance.
				form.Dispose();

				form = Gui.NewMainForm();
				ToolStripMenuItem recent = Gui.Field<ToolStripMenuItem>(form, "recentFilesToolStripMenuItem");
				// The most recently opened file comes first: second was opened after first.
				Assert.Equal(new[] { second, first }, recent.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
				// Item 1 is the first file, which is show.vsc, so the title and the counts below
				// come from the sample.
				recent.DropDownItems[1].PerformClick();
				Assert.EndsWith("show.vsc", form.Text);
				Assert.Equal(4, form.project.Script.CueCount);
				Assert.Equal(2, form.project.Environment.ModelCount);
			});
		}

		[Fact]
		public void SaveWritesTheProjectOnScreenAndSaveAsMovesTheTitleToTheNewFile()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string sample = SampleProject(folder);
				MainForm form = Gui.NewMainForm();
				LoadProject(form, sample);
				form.project.Script.InsertCue(3000);
				// This toggle is what marks the project modified; the assertion on the next line
				// depends on it, since InsertCue alone is not followed by setting the flag.
				Gui.Handler(form, "storyboardPanelToolStripMenuItem_Click");
				Assert.True(form.projectModified);
				Gui.Handler(form, "saveToolStripMenuItem_Click");

				VisualCreatorProject saved = new VisualCreatorProject();
				saved.Load(sample);
				Assert.Equal(5, saved.Script.CueCount);
				// The storyboard panel state turned on above is saved into the file.
				Assert.True(saved.StoryboardIsVisible);
				Assert.False(form.projectModified);

				form.projectModified = true;
				Answers(dialog => Gui.TypeFileName(dialog, Path.Combine(folder, "copy.vsc")));
				Gui.Handler(form, "saveAsToolStripMenuItem_Click");
				saved.Load(Path.Combine(folder, "copy.vsc"));
				Assert.Equal(5, saved.Script.CueCount);
				// Save As writes the whole project, sites included, not only the script.
				Assert.Equal(2, saved.Environment.ModelCount);
				Assert.EndsWith("copy.vsc", form.Text);
				Assert.False(form.projectModified);

				// Cancel in the file dialog saves nothing.
				form.project.Script.InsertCue(3500);
				form.projectModified = true;
				Answers(CancelFileDialog);
				Gui.Handler(form, "saveAsToolStripMenuItem_Click");
				saved.Load(Path.Combine(folder, "copy.vsc"));
				Assert.Equal(5, saved.Script.CueCount);
				Assert.EndsWith("copy.vsc", form.Text);
				Assert.True(form.projectModified);
			});
		}

		[Fact]
		public void ClosePromptCancelKeepsTheProjectAndNoClearsItUnsaved()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string sample = SampleProject(folder);
				MainForm form = Gui.NewMainForm();
				LoadProject(form, sample);
				form.project.Script.InsertCue(3000);
				form.projectModified = true;
				List<string> shown = new List<string>();
				// "Cancel" at the close prompt must leave both the edited cue and the modified
				// flag in place.
				Answers(MessageBoxAnswer("Cancel", shown));
				Gui.Handler(form, "closeToolStripMenuItem_Click");
				Assert.Equal(5, form.project.Script.CueCount);
				Assert.True(form.projectModified);

				// shown already holds the first prompt, so a count of 2 proves the second close
				// asked again.
				Answers(MessageBoxAnswer("No", shown));
				Gui.Handler(form, "closeToolStripMenuItem_Click");
				Assert.Equal(2, shown.Count);
				// "No" discards the edit and clears the form to an empty project of one cue, while
				// the file on disk keeps its 4 cues.
				Assert.Equal(1, form.project.Script.CueCount);
				Assert.Equal(0, form.project.Environment.ModelCount);
				Assert.EndsWith("no project", form.Text);
				Assert.False(form.projectModified);
				VisualCreatorProject saved = new VisualCreatorProject();
				saved.Load(sample);
				Assert.Equal(4, saved.Script.CueCount);
			});
		}

		[Fact]
		public void QuitPromptCancelKeepsTheWindowAndYesSavesAndCloses()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string sample = SampleProject(folder);
				MainForm form = Gui.NewMainForm();
				LoadProject(form, sample);
				form.project.Script.InsertCue(3000);
				form.projectModified = true;
				List<string> shown = new List<string>();
				Answers(MessageBoxAnswer("Cancel", shown));
				// "Cancel" at the quit prompt keeps the window open.
				Gui.Handler(form, "quitToolStripMenuItem_Click");
				Assert.True(form.Visible);

				Answers(MessageBoxAnswer("Yes", shown));
				// Closing the form directly goes through the same save prompt; "Yes" writes the
				// fifth cue to the sample before the window goes away.
				form.Close();
				Assert.Equal(2, shown.Count);
				Assert.False(form.Visible);
				VisualCreatorProject saved = new VisualCreatorProject();
				saved.Load(sample);
				Assert.Equal(5, saved.Script.CueCount);
			});
		}

		[Fact]
		public void ProjectPropertiesLoadTheChangedMusicAndEffectManager()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string sample = SampleProject(folder);
				Gui.WriteTone(Path.Combine(folder, "longer.wav"), 800);
				MainForm form = Gui.NewMainForm();
				LoadProject(form, sample);
				Answers(properties =>
				{
					SetText(properties, "author_textBox", "Someone Else");
					SetText(properties, "musicFilename_textBox", Path.Combine(folder, "longer.wav"));
					// An empty effect manager name is kept as is; the descriptor count below shows
					// another set of descriptors is loaded in its place.
					SetText(properties, "effectManagerFilename_textBox", "");
					Gui.Click(properties, "OK");
				});
				Gui.Handler(form, "projectPropertiesToolStripMenuItem_Click");

				Assert.Equal("Someone Else", form.project.Author);
				Assert.Equal(Path.Combine(folder, "longer.wav"), form.project.MusicFilename);
				// With 800 passed to Gui.WriteTone the length is 4000 * 800 / 1000 = 3200, so the
				// new music was loaded and not only renamed.
				Assert.Equal(4000 * 800 / 1000, Waveform(form).WaveformLength);
				Assert.Equal("", form.project.EffectManagerFilename);
				// The expression equals 66, compared with 15 when Default.efx is named.
				Assert.Equal(3 * 8 + 3 * 8 + 2 * 9, form.effectsForm.effectManager.EffectDescriptorCount);
				// Changing properties counts as an unsaved change.
				Assert.True(form.projectModified);
			});
		}

		[Fact]
		public void ExportProjectWritesAZipWithTheProjectAndItsFiles()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string sample = SampleProject(folder);
				MainForm form = Gui.NewMainForm();
				LoadProject(form, sample);
				Answers(dialog => Gui.TypeFileName(dialog, Path.Combine(folder, "show.zip")));
				// The music is open in another program that lets others only read it, as a read-only file would.
				using (File.Open(Path.Combine(folder, "music.wav"), FileMode.Open, FileAccess.Read, FileShare.Read))
					Gui.Handler(form, "exportProjectToolStripMenuItem_Click");

				List<string> entries = new List<string>();
				using (ZipFile zip = new ZipFile(Path.Combine(folder, "show.zip")))
				{
					foreach (ZipEntry entry in zip)
					{
						entries.Add(entry.Name);
					}
				}
				// Ordinal order compares character codes, so upper-case "Sky/sky.jpg" sorts before
				// lower-case "music.wav".
				entries.Sort(StringComparer.Ordinal);
				// Site files are stored under Models/<site name>/, the sky under Sky/, and the
				// music, library, effect manager and project at the root.
				Assert.Equal(new[] { "Default.efx", "Default.lib", "Models/Bridge/bridge.jpg", "Models/Harbour/harbour.skp",
					"Sky/sky.jpg", "music.wav", "show.vsc" }, entries);
			});
		}

		[Fact]
		public void ImportProjectIntoAnotherFolderGivesTheSameProjectThereAndAZipWithoutOneImportsNothing()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string sample = SampleProject(folder);
				VisualCreatorProject original = new VisualCreatorProject();
				original.Load(sample);
				// The ZIP is made by calling ZIPManager directly, so this test checks only the
				// import side.
				ZIPManager.ExportCreatorProject(Path.Combine(folder, "show.zip"), original, sample);
				string destination = Gui.NewFolder();
				MainForm form = Gui.NewMainForm();
				// Import opens two windows in turn: a file dialog for the ZIP and then a folder
				// chooser for the destination.
				Answers(dialog => Gui.TypeFileName(dialog, Path.Combine(folder, "show.zip")), dialog => Gui.ChooseFolder(dialog, destination));
				Gui.Handler(form, "importProjectToolStripMenuItem_Click");

				VisualCreatorProject project = form.project;
				// Every path in the imported project is rewritten to point into the destination
				// folder, following the layout the export used.
				Assert.EndsWith(destination + "\\show.vsc", form.Text);
				Assert.Equal(destination + "\\music.wav", project.MusicFilename);
				Assert.Equal(destination + "\\Default.efx", project.EffectManagerFilename);
				// Model 1 is Bridge and model 0 is Harbour, in the order SampleProject added them.
				Assert.Equal(destination + "\\Models\\Bridge\\bridge.jpg", project.Environment.get_Models(1).StageFilename);
				Assert.Equal(destination + "\\Sky\\sky.jpg", project.Environment.get_Models(0).SkyFilename);
				Assert.True(File.Exists(project.Environment.get_Models(0).StageFilename));
				Assert.Equal(4, project.Script.CueCount);
				// Bridge has the two positions Q1 and Q2.
				Assert.Equal(2, project.Environment.get_Models(1).PositionCollection.PositionCount);
				Assert.Equal(4000 * 300 / 1000, Waveform(form).WaveformLength);
				Assert.Equal(15, form.effectsForm.effectManager.EffectDescriptorCount);

				// The same files written as a stream, each entry's size following its data, and the ZIP held
				// open by a program that lets others only read it.
				MemoryStream streamed = new UnseekableStream();
				using (ZipFile zip = new ZipFile(Path.Combine(folder, "show.zip")))
				using (ZipOutputStream output = new ZipOutputStream(streamed))
					foreach (ZipEntry entry in zip)
					{
						// Only the entry names are copied, so the new entries carry no sizes ahead
						// of their data.
						output.PutNextEntry(new ZipEntry(entry.Name));
						zip.GetInputStream(entry).CopyTo(output);
					}
				// ToArray still works after ZipOutputStream closed the stream, since a
				// MemoryStream keeps its buffer.
				File.WriteAllBytes(Path.Combine(folder, "streamed.zip"), streamed.ToArray());
				string other = Gui.NewFolder();
				Answers(dialog => Gui.TypeFileName(dialog, Path.Combine(folder, "streamed.zip")), dialog => Gui.ChooseFolder(dialog, other));
				using (File.Open(Path.Combine(folder, "streamed.zip"), FileMode.Open, FileAccess.Read, FileShare.Read))
					Gui.Handler(form, "importProjectToolStripMenuItem_Click");
				Assert.EndsWith(other + "\\show.vsc", form.Text);
				Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "music.wav")), File.ReadAllBytes(Path.Combine(other, "music.wav")));
				Assert.Equal(4, form.project.Script.CueCount);

				// A ZIP holding only music and no .vsc, to check that import then loads nothing.
				using (ZipFile zip = ZipFile.Create(Path.Combine(folder, "music.zip")))
				{
					zip.BeginUpdate();
					zip.Add(Path.Combine(folder, "music.wav"), "music.wav");
					zip.CommitUpdate();
				}
				Answers(dialog => Gui.TypeFileName(dialog, Path.Combine(folder, "music.zip")), dialog => Gui.ChooseFolder(dialog, Gui.NewFolder()));
				Gui.Handler(form, "importProjectToolStripMenuItem_Click");
				Assert.EndsWith("no project", form.Text);
				// The form's timer is still running after the failed import.
				Assert.True(form.timer.Enabled);
			});
		}

		[Fact]
		public void WizardPagesMakeASavedProjectWithMusicLibraryManagerAndASite()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				string sample = SampleProject(folder);
				MainForm form = Gui.NewMainForm();
				LoadProject(form, sample);
				Answers(wizard =>
				{
					SetText(wizard, "projectName_ultraTextEditor", "Harbour night");
					SetText(wizard, "projectFilename_ultraTextEditor", Path.Combine(folder, "wizard.vsc"));
					Next(wizard);
					SetText(wizard, "musicFilename_ultraTextEditor", Path.Combine(folder, "music.wav"));
					Next(wizard);
					SetText(wizard, "effectLibraryFilename_ultraTextEditor", Resources("Default.lib"));
					SetText(wizard, "effectManagerFilename_ultraTextEditor", Resources("Default.efx"));
					Next(wizard);
					SetText(wizard, "siteModelFilename_ultraTextEditor", Path.Combine(folder, "bridge.jpg"));
					SetText(wizard, "stageSize_ultraTextEditor", "250");
					Next(wizard);
					Next(wizard);
				});
				Gui.Handler(form, "projectWizardToolStripMenuItem_Click");

				VisualCreatorProject saved = new VisualCreatorProject();
				saved.Load(Path.Combine(folder, "wizard.vsc"));
				Assert.Equal("Harbour night", saved.Name);
				Assert.Equal(Path.Combine(folder, "music.wav"), saved.MusicFilename);
				Assert.Equal(Resources("Default.lib"), saved.LibraryFilename);
				Assert.Equal(Resources("Default.efx"), saved.EffectManagerFilename);
				Assert.Equal(1, saved.Environment.ModelCount);
				Assert.Equal("bridge", saved.Environment.get_Models(0).Name);
				Assert.Equal(250f, saved.Environment.get_Models(0).StageSize);
				Assert.Equal(1, saved.Script.CueCount);
				Assert.EndsWith("wizard.vsc", form.Text);
				Assert.Equal(15, form.effectsForm.effectManager.EffectDescriptorCount);
				Assert.True(Waveform(form).WaveformLength > 0);
			});
		}

		[Fact]
		public void WizardRefusesAnEmptyProjectFilenameAndKeepsTheStartupChoiceWhenCancelled()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				List<string> shown = new List<string>();
				int page = -1;
				Answers(wizard =>
				{
					// Arms the error prompt before pressing Next; the project filename was left
					// empty, so Next shows the vscFilenameError message.
					Answers(MessageBoxAnswer("OK", shown));
					Next(wizard);
					// The selected page is read after the refused Next; the assertion below
					// expects page 0, the first page.
					page = ((Infragistics.Win.UltraWinTabControl.UltraTabControl)wizard.Controls.Find("wizard_ultraTabControl", true)[0]).SelectedTab.Index;
					((CheckBox)wizard.Controls.Find("showWizard_checkBox", true)[0]).Checked = true;
					Gui.Click(wizard, "Cancel");
				});
				Gui.Handler(form, "projectWizardToolStripMenuItem_Click");

				Assert.Equal(new[] { Utilities.messages.getMessage("vscFilenameError") }, shown);
				Assert.Equal(0, page);
				Assert.Equal(0, form.project.Environment.ModelCount);
				form.Dispose();
				form = Gui.NewMainForm();
				// A new form reads the stored settings, which shows the choice outlived the first
				// form.
				Assert.True(Gui.Field<CreatorOptions>(form, "settings").GuiSettings.ShowWizardAtStartup);
			});
		}

		// A stream that cannot seek, as a pipe: a ZIP written to it gives each entry's sizes after its data.
		private class UnseekableStream : MemoryStream
		{
			/// <summary>
			/// Reporting false is enough for ZipOutputStream to write its data descriptors, because
			/// it asks CanSeek before writing each entry.
			/// </summary>
			public override bool CanSeek
			{
				get { return false; }
			}
		}

		// A project with four cues, effects at positions of two sites, music, the sample library and
		// effect manager, and a layout with the effects window shown.
		private static string SampleProject(string folder)
		{
			// Site files are small placeholder bytes, since the tests check only that they are
			// copied and found.
			Gui.WriteTone(Path.Combine(folder, "music.wav"), 300);
			File.WriteAllBytes(Path.Combine(folder, "harbour.skp"), new byte[] { 1, 2, 3 });
			File.WriteAllBytes(Path.Combine(folder, "bridge.jpg"), new byte[] { 4, 5, 6 });
			File.WriteAllBytes(Path.Combine(folder, "sky.jpg"), new byte[] { 7, 8, 9 });
			VisualCreatorProject project = new VisualCreatorProject();
			project.Name = "Harbour show";
			project.Author = "Tester";
			project.MusicFilename = Path.Combine(folder, "music.wav");
			project.LibraryFilename = Resources("Default.lib");
			project.EffectManagerFilename = Resources("Default.efx");
			// Harbour is added first and Bridge second, which fixes their indexes 0 and 1 in the
			// model list.
			VisualModel harbour = project.Environment.AddModel("Harbour");
			harbour.StageFilename = Path.Combine(folder, "harbour.skp");
			harbour.SkyFilename = Path.Combine(folder, "sky.jpg");
			harbour.RebuildHierarchyTreeFromStageFilename();
			harbour.PositionCollection.AddPosition("P1");
			harbour.PositionCollection.AddPosition("P2").X = 10.0f;
			harbour.PositionCollection.AddPosition("P3").X = 20.0f;
			VisualModel bridge = project.Environment.AddModel("Bridge");
			bridge.StageFilename = Path.Combine(folder, "bridge.jpg");
			bridge.RebuildHierarchyTreeFromStageFilename();
			bridge.PositionCollection.AddPosition("Q1");
			bridge.PositionCollection.AddPosition("Q2").X = 12.5f;
			// Each InsertCue adds to the one cue a new project already has, so three calls give
			// the four cues the tests expect.
			AddEffect(project.Script.InsertCue(1000), "Red Peony", "P1");
			AddEffect(project.Script.InsertCue(1500), "Gold Willow", "P2");
			VisualScriptCue cue = project.Script.InsertCue(2000);
			// This cue belongs to Bridge, so its effect can use Bridge's position Q1.
			cue.ModelName = "Bridge";
			AddEffect(cue, "Green Comet", "Q1");
			// Every window gets a size first; only the main and effects windows are then made
			// visible, which leaves the cue effects window hidden.
			foreach (VisualWindowLayout window in project.Layout.Windows)
			{
				window.Width = 300;
				window.Height = 400;
			}
			project.Layout.WindowLayouts["mainWindowLayout"].Visible = true;
			project.Layout.WindowLayouts["mainWindowLayout"].Width = 1000;
			project.Layout.WindowLayouts["mainWindowLayout"].Height = 700;
			project.Layout.WindowLayouts["effectsWindowLayout"].Visible = true;
			project.Layout.WindowLayouts["effectsWindowLayout"].X = 50;
			project.Layout.WindowLayouts["effectsWindowLayout"].Y = 60;
			// Toolbars are made visible so Open can be checked against a layout that shows them.
			foreach (VisualToolbarLayout toolbar in project.Layout.Toolbars)
			{
				toolbar.Visible = true;
				toolbar.Width = 200;
				toolbar.Height = 25;
			}
			string filename = Path.Combine(folder, "show.vsc");
			// The sample is always named show.vsc, which is the name several tests expect in the
			// title and in the ZIP.
			project.Save(filename);
			return filename;
		}

		/// <summary>
		/// Every effect gets the same caliber, height, duration and one pair of angles; only the
		/// name and position differ.
		/// </summary>
		private static void AddEffect(VisualScriptCue cue, string effect, string position)
		{
			VisualScriptCueEffect cueEffect = new VisualScriptCueEffect();
			cueEffect.EffectName = effect;
			cueEffect.PositionName = position;
			cueEffect.Caliber = 100;
			cueEffect.Height = 100;
			cueEffect.Duration = 3000;
			cueEffect.AddAngles(0, 0);
			cue.Effects.Add(cueEffect);
		}

		private static string Resources(string name)
		{
			// Paths are built from the running program's folder, so saved projects store the same
			// names the assertions compare with.
			return Path.Combine(Application.StartupPath, "Resources", "Effects", name);
		}

		// What File > Open hands the chosen file to.
		private static void LoadProject(MainForm form, string filename)
		{
			// The filename field is set before the call so the form holds the loaded path; a later
			// Save writes back to it, as the save test shows by reloading the sample.
			typeof(MainForm).GetField("projectFilename", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, filename);
			typeof(MainForm).GetMethod("LoadProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { filename });
		}

		private static VSDSupport.VisualCreator.Waveform Waveform(MainForm form)
		{
			return Gui.Field<VSDSupport.VisualCreator.Waveform>(form, "waveform");
		}

		private static VisualShowPlayer Player(MainForm form)
		{
			return Gui.Field<VisualShowPlayer>(form, "showPlayer");
		}

		private static void SetText(Form form, string control, string text)
		{
			// Find searches child controls too and takes the first match; a missing name throws at
			// the index.
			form.Controls.Find(control, true)[0].Text = text;
		}

		private static void Next(Form wizard)
		{
			((Button)wizard.Controls.Find("wizardNext_button", true)[0]).PerformClick();
		}

		// Answers the modal windows the handler opens, one after the other.
		private static void Answers(params Action<Form>[] steps)
		{
			// Recursion ends with an empty list, so no handler is left armed after the last
			// window.
			if (steps.Length > 0)
			{
				Gui.WhenModal(form =>
				{
					// The remaining steps are armed before this step runs, so a window that this
					// step's click opens already has its answer waiting.
					Answers(steps.Skip(1).ToArray());
					steps[0](form);
				});
			}
		}

		private static void CancelFileDialog(Form dialog)
		{
			// The listing is waited for before pressing Cancel.
			Gui.WaitForListing(dialog);
			Gui.Click(dialog, "Cancel");
		}

		private static Action<Form> MessageBoxAnswer(string button, List<string> shown)
		{
			return form =>
			{
				// The text is recorded before the button is clicked, so tests can count the
				// prompts and compare their message.
				shown.Add(Gui.Field<string>(form, "msgbox_text"));
				Gui.Click(form, button);
			};
		}

	}
}

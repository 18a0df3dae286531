using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
	public class FormsTests
	{
		[Fact]
		public void FormsOverTheReplacementControlsOpenWithTheirControlsWhereTheDesignerPlacesThem()
		{
			Gui.Run(() =>
			{
				MainForm main = Gui.NewMainForm();

				AboutForm about = new AboutForm(main.Log);
				Open(about);
				AssertPlaced(about, "aboutClose_ultraButton", 136, 425);
				Assert.NotNull(((PictureBox)about.Controls.Find("pictureBox1", true)[0]).Image);

				// The effects window as loading the shipped library and effect manager fills it.
				typeof(MainForm).GetMethod("LoadNewLibrary", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] {
					Application.StartupPath + "/Resources/Effects/Default.lib", Application.StartupPath + "/Resources/Effects/Default.efx" });
				EffectsForm effects = main.effectsForm;
				Open(effects);
				AssertPlaced(effects, "caliber_ultraComboEditor", 3, 250);
				Assert.Equal(8, ((ListView)effects.Controls.Find("effectList_listView", true)[0]).Items.Count);
				((RadioButton)effects.Controls.Find("options_ultraOptionSet", true)[0].Controls[1]).Checked = true;
				Application.DoEvents();
				AssertPlaced(effects, "effectList_dataGridView", 3, 37);
				DataGridView effectList = (DataGridView)effects.Controls.Find("effectList_dataGridView", true)[0];
				Assert.Equal(15, effectList.Rows.Count);
				Assert.Equal("Red Peony", effectList.Rows[0].Cells["nameDataGridViewTextBoxColumn"].Value);
				Assert.Equal("RF020", effectList.Rows[14].Cells["Ref"].Value);

				OptionsForm options = new OptionsForm();
				options.Initialize(new CreatorOptions());
				Open(options);
				AssertPlaced(options, "options_vsdPropertyGrid", 3, 3);

				ProjectWizardForm wizard = new ProjectWizardForm();
				Open(wizard);
				AssertPlaced(wizard, "projectName_ultraTextEditor", 172, 113);

				// The scene manager as Export scenes fills it: two scenes of two cues each.
				main.project.Script.InsertCue(2000);
				VisualScriptCue finale = main.project.Script.InsertCue(5000);
				finale.NewScene = true;
				finale.NewSceneName = "Finale";
				main.project.Script.InsertCue(7000);
				SceneManagerForm scenes = new SceneManagerForm();
				scenes.ShowScenes(ScriptUtilities.GetScenesFromScript(main.project.Script, main.project.Environment, main.modelsSnapshots), main.project, SceneManagerMode.Export);
				Open(scenes);
				AssertPlaced(scenes, "scenes_ultraGrid", 15, 29);
				DataGridView sceneList = (DataGridView)scenes.Controls.Find("scenes_ultraGrid", true)[0];
				Assert.Equal(6, sceneList.Rows.Count);
				Assert.Equal("Finale", sceneList.Rows[3].Cells["Name"].Value);
				Assert.Equal(1, ImageList(scenes, "imageList").Images.Count);
			});
		}

		[Fact]
		public void EveryOtherFormIsBuiltAndShownWithItsResourcesAndImages()
		{
			Gui.Run(() =>
			{
				MainForm main = Gui.NewMainForm();
				Assert.Equal(2, ImageList(main, "fixed_imageList").Images.Count);
				Assert.NotNull(Gui.Field<ToolStripMenuItem>(main, "newToolStripMenuItem").Image);
				Assert.Equal(4, ImageList(main.cueEffectsForm, "fixed_imageList").Images.Count);
				Assert.NotNull(Gui.Field<ToolStripMenuItem>(main.cueEffectsForm, "anglePreset90_toolStripMenuItem").Image);

				List<Form> forms = new List<Form>();
				forms.Add(main);
				forms.Add(main.cueEffectsForm);
				forms.Add(main.cueListForm);
				forms.Add(main.modelListForm);

				// Built as their callers build them.
				CreateVideoForm video = new CreateVideoForm();
				video.frameWidth_textBox.Text = "640";
				video.frameHeight_textBox.Text = "480";
				video.frameRate_comboBox.Text = "30";
				video.project = main.project;
				forms.Add(video);
				ModelImportExportForm sites = new ModelImportExportForm();
				sites.snapshots = main.modelsSnapshots;
				sites.Text = Utilities.messages.getMessage("modelExporter");
				forms.Add(sites);
				SetPositionNameForm positionName = new SetPositionNameForm();
				positionName.positionName_textBox.Text = "P1";
				forms.Add(positionName);
				forms.Add(new SetStageSizeByMeasureForm());
				forms.Add(new SortForm());
				forms.Add(new FilterForm());
				forms.Add(new ProjectPropertiesForm());
				forms.Add(new splashScreen());
				FakeForm fake = new FakeForm();
				fake.Opacity = 0.00;
				fake.ShowInTaskbar = false;
				forms.Add(fake);
				forms.Add(Utilities.CreateAsyncMessageForm("Loading"));
				forms.Add(Utilities.CreateAsyncProgressMessageForm("Computing"));
				forms.Add(Utilities.CreateAsyncProgressCancelMessageForm("Exporting"));
				foreach (Form form in forms)
				{
					Open(form);
					Assert.True(form.Visible, form.Name);
				}

				bool debugShown = false;
				Gui.WhenModal(form =>
				{
					debugShown = form is DebugMessageBox;
					AssertNoUnassignedText(form);
					form.Close();
				});
				DebugMessageBox.ShowDebugMessageBox("Debug", "Details");
				Assert.True(debugShown);
			});
		}

		private static void Open(Form form)
		{
			form.Show();
			Application.DoEvents();
			AssertNoUnassignedText(form);
		}

		// Every text the forms take from the message file is there.
		private static void AssertNoUnassignedText(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				Assert.True(control.Text != "[unassigned]", parent.Name + "." + control.Name + " has no message");
				AssertNoUnassignedText(control);
			}
		}

		// The control is shown inside the form, where the designer put it within its parent. The
		// forms that scale to their font were designed at 6 x 15 pixels per character.
		private static void AssertPlaced(Form form, string name, int x, int y)
		{
			Control control = form.Controls.Find(name, true)[0];
			Assert.True(control.Visible, name + " is not visible");
			float scaleX = 1;
			float scaleY = 1;
			if (form.AutoScaleMode == AutoScaleMode.Font)
			{
				scaleX = form.CurrentAutoScaleDimensions.Width / 6;
				scaleY = form.CurrentAutoScaleDimensions.Height / 15;
			}
			Assert.True(Math.Abs(control.Left - x * scaleX) <= 2 && Math.Abs(control.Top - y * scaleY) <= 2,
				name + " is at " + control.Location + " instead of " + new Point(x, y));
			Rectangle bounds = form.RectangleToClient(control.RectangleToScreen(control.ClientRectangle));
			Assert.True(form.ClientRectangle.Contains(bounds.Location), name + " is outside the form at " + bounds.Location);
		}

		private static ImageList ImageList(Form form, string name)
		{
			ImageList list = Gui.Field<ImageList>(form, name);
			foreach (Image image in list.Images)
			{
				Assert.True(image.Width > 0);
			}
			return list;
		}
	}
}

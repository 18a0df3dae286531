using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
	public class DataModelTests
	{
		[Fact]
		public void ProjectWithCuesEffectsPositionsAndTwoSitesIsSavedAndLoadedBackWhole()
		{
			Gui.Run(() =>
			{
				VisualCreatorProject project = NewProject();
				string filename = Gui.NewFolder() + "/show.vsc";
				project.Save(filename);
				VisualCreatorProject loaded = new VisualCreatorProject();
				loaded.Load(filename);
				AssertSame(project, loaded, "project");
			});
		}

		[Fact]
		public void SitesExportedToAPositionFileAreImportedBackInTheOrderChosen()
		{
			Gui.Run(() =>
			{
				VisualCreatorProject project = NewProject();
				string filename = Gui.NewFolder() + "/sites.pos";
				project.Environment.ExportModels(filename, new string[] { "Park", "Harbour" });
				VisualModelCollection imported = new VisualModelCollection();
				imported.ImportModels(filename);
				Assert.Equal(2, imported.ModelCount);
				AssertSame(project.Environment.get_Models("Park"), imported.get_Models(0), "Park");
				AssertSame(project.Environment.get_Models("Harbour"), imported.get_Models(1), "Harbour");
			});
		}

		[Fact]
		public void LayoutIsSavedAndLoadedBack()
		{
			Gui.Run(() =>
			{
				VisualLayout layout = NewProject().Layout;
				string filename = Gui.NewFolder() + "/editor.clayout";
				layout.SaveToFile(filename);
				VisualLayout loaded = new VisualLayout();
				loaded.LoadFromFile(filename);
				AssertSame(layout.WindowLayouts["effectsWindowLayout"], loaded.WindowLayouts["effectsWindowLayout"], "effects window");
				AssertSame(layout.ToolbarLayouts["cameraToolsToolbarLayout"], loaded.ToolbarLayouts["cameraToolsToolbarLayout"], "camera toolbar");
				AssertSame(layout, loaded, "layout");
			});
		}

		[Fact]
		public void PlayerFileWrittenFromAProjectHoldsItsScriptSitesAndFiles()
		{
			Gui.Run(() =>
			{
				VisualCreatorProject project = NewProject();
				string filename = Gui.NewFolder() + "/show.vfx";
				new VisualPlayerPackage().ConvertProjectToPackage(project, "/programs/ParticleLibrary.lib", filename);
				VisualPlayerPackage package;
				using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
				{
					package = (VisualPlayerPackage)new XmlSerializer(typeof(VisualPlayerPackage)).Deserialize(stream);
				}
				Assert.Equal("Harbour Night", package.Name);
				Assert.Equal("/shows/music.wav", package.MusicFilename);
				Assert.Equal("/shows/effects.lib", package.LibraryFilename);
				Assert.Equal("/programs/ParticleLibrary.lib", package.ParticleLibraryFilename);
				AssertSame(project.Script, package.Script, "script");
				AssertSame(project.Environment, package.Environment, "sites");
			});
		}

		// Three cues besides the opening one (effects with angles and fields, a beam, a camera
		// move, a scene and a site switch), two sites with positions and parts, and a layout.
		private static VisualCreatorProject NewProject()
		{
			VisualCreatorProject project = new VisualCreatorProject();
			project.Name = "Harbour Night";
			project.Author = "A. Firer";
			project.Description = "New year's show";
			project.MusicFilename = "/shows/music.wav";
			project.LibraryFilename = "/shows/effects.lib";
			project.EffectManagerFilename = "/shows/effects.efx";
			project.StoryboardIsVisible = true;
			project.WaveformIsVisible = false;

			VisualScriptCue cue = project.Script.InsertCue(1500);
			VisualScriptCueEffect effect = new VisualScriptCueEffect();
			effect.EffectName = "Red Peony";
			effect.EffectDescription = "Red peony shell, 100 mm";
			effect.EffectRef = "RP100";
			effect.ColorString = "ff2020";
			effect.PositionName = "P1";
			effect.Caliber = 100;
			effect.Height = 90;
			effect.Duration = 3500;
			effect.AddAngles(10, 80);
			effect.AddAngles(-10, 70);
			effect.SetAdditionalFieldValue("addr", "26");
			cue.Effects.Add(effect);
			effect = effect.CloneCueEffect();
			effect.EffectName = "Gold Mine";
			effect.PositionName = "P2";
			cue.Effects.Add(effect);
			cue.SetAdditionalFieldValue("next", "2");
			cue = project.Script.InsertCue(2000);
			VisualScriptCueBeam beam = new VisualScriptCueBeam();
			beam.PositionName = "P3";
			beam.ImportFromVisualString("beam(ff0000*45*90*2)");
			cue.Beams.Add(beam);
			cue = project.Script.InsertCue(65000);
			cue.CameraSet = true;
			cue.CameraX = 12.5f;
			cue.CameraY = 300;
			cue.CameraZ = -2000;
			cue.CameraRX = 15;
			cue.CameraRY = -30;
			cue.CameraRZ = 1;
			cue.CameraTransitionTime = 2000;
			cue.NewScene = true;
			cue.NewSceneName = "Finale";
			cue.ModelName = "Park";

			VisualModel site = project.Environment.AddModel("Harbour");
			site.StageFilename = "/sites/harbour.3ds";
			site.SkyFilename = "/sites/sky.jpg";
			site.TerrainFilename = "/sites/water.jpg";
			site.StageSize = 250.5f;
			site.TileU = 3;
			site.TileV = 4;
			site.RebuildHierarchyTreeFromStageFilename();
			site.HierarchyTree.Root.ChildNodes[0].BaseY = new VisualVector(0, 0, 1);
			VisualModelPosition position = site.PositionCollection.AddPosition("P1");
			position.X = 1;
			position.Y = 2;
			position.Z = 3;
			position.X_y = 0.5f;
			site.PositionCollection.AddPosition("P2").Z_x = -1;
			site = project.Environment.AddModel("Park");
			site.StageFilename = "/sites/park.skp";
			site.RebuildHierarchyTreeFromStageFilename();
			site.PositionCollection.AddPosition("P3").Y = 7;

			VisualWindowLayout window = project.Layout.WindowLayouts["effectsWindowLayout"];
			window.X = 10;
			window.Y = 20;
			window.Width = 300;
			window.Height = 400;
			window.Visible = true;
			VisualToolbarLayout toolbar = project.Layout.ToolbarLayouts["cameraToolsToolbarLayout"];
			toolbar.DockPosition = VisualToolbarDockPosition.Left;
			toolbar.X = 3;
			toolbar.Y = 40;
			toolbar.Visible = true;
			return project;
		}

		// Compares every public property that is written to the files, through lists and objects.
		private static void AssertSame(object expected, object actual, string path)
		{
			if (expected == null || expected is string || expected.GetType().IsValueType)
			{
				Assert.True(Equals(expected, actual), path + ": expected " + expected + ", got " + actual);
				return;
			}
			Assert.NotNull(actual);
			if (expected is IList)
			{
				IList list = (IList)expected;
				Assert.True(list.Count == ((IList)actual).Count, path + ": count");
				for (int i = 0; i < list.Count; i++)
				{
					AssertSame(list[i], ((IList)actual)[i], path + "[" + i + "]");
				}
				return;
			}
			foreach (PropertyInfo property in expected.GetType().GetProperties())
			{
				if (property.GetIndexParameters().Length == 0 && !property.IsDefined(typeof(XmlIgnoreAttribute), true))
				{
					AssertSame(property.GetValue(expected, null), property.GetValue(actual, null), path + "." + property.Name);
				}
			}
		}
	}
}

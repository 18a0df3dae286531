using System;
using System.IO;
using System.Windows.Forms;
using VSDSupport;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
	public class OleDbTests
	{
		[Fact]
		public void ScriptExportedToScxAndImportedBackGivesTheSameCues()
		{
			Gui.Run(() =>
			{
				SCXTemplate.content = File.ReadAllBytes(Application.StartupPath + "/Resources/Templates/Template.scx");
				VisualCreatorProject project = new VisualCreatorProject();
				VisualScriptCue cue = project.Script.get_Cues(0);
				cue.NewSceneName = "Opening";
				cue.CameraSet = true;
				cue.CameraX = 12.5f;
				cue.CameraY = 300;
				cue.CameraZ = -2000;
				cue.CameraRX = 15;
				cue.CameraRY = -30.25f;
				cue.CameraTransitionTime = 2000;
				cue = project.Script.InsertCue(1500);
				cue.Effects.Add(NewEffect("Red Peony", "FF2020", "P1", 100, 90, 3500, "Peony 'red'", "RP100"));
				cue.Effects[0].AddAngles(10, 80);
				cue.Effects[0].AddAngles(20, 70);
				cue.Effects.Add(NewEffect("Gold Mine", "FFB030", "P2", 50, 15, 1500, "Gold mine, 50 mm", "GM050"));
				cue.Effects[1].AddAngles(0, 90);
				cue = project.Script.InsertCue(2000);
				VisualScriptCueBeam beam = new VisualScriptCueBeam();
				beam.PositionName = "P3";
				beam.ImportFromVisualString("beam(ff0000*45*90*2)");
				cue.Beams.Add(beam);
				cue = project.Script.InsertCue(65000);
				cue.NewScene = true;
				cue.NewSceneName = "Finale";
				cue.ModelName = "Park";
				string filename = Gui.NewFolder() + "/show.scx";

				ScriptUtilities.ExportVSDScriptFromProject(project, filename);
				VisualCreatorProject imported = new VisualCreatorProject();
				ScriptUtilities.ImportVSDScriptIntoProject(imported, filename);

				Assert.Equal(project.Script.CueCount, imported.Script.CueCount);
				for (int i = 0; i < project.Script.CueCount; i++)
				{
					VisualScriptCue expected = project.Script.get_Cues(i);
					VisualScriptCue actual = imported.Script.get_Cues(i);
					Assert.Equal(expected.Time, actual.Time);
					Assert.Equal(expected.CameraSet, actual.CameraSet);
					Assert.Equal(new float[] { expected.CameraX, expected.CameraY, expected.CameraZ, expected.CameraRX, expected.CameraRY, expected.CameraRZ, expected.CameraTransitionTime },
						new float[] { actual.CameraX, actual.CameraY, actual.CameraZ, actual.CameraRX, actual.CameraRY, actual.CameraRZ, actual.CameraTransitionTime });
					Assert.Equal(expected.NewScene, actual.NewScene);
					Assert.Equal(expected.NewSceneName, actual.NewSceneName);
					Assert.Equal(expected.ModelName, actual.ModelName);
					Assert.Equal(expected.Effects.Count, actual.Effects.Count);
					for (int j = 0; j < expected.Effects.Count; j++)
					{
						VisualScriptCueEffect e = expected.Effects[j];
						VisualScriptCueEffect a = actual.Effects[j];
						Assert.Equal(new object[] { e.EffectName, e.ColorString, e.PositionName, e.Caliber, e.Height, e.Duration, e.EffectDescription, e.EffectRef },
							new object[] { a.EffectName, a.ColorString, a.PositionName, a.Caliber, a.Height, a.Duration, a.EffectDescription, a.EffectRef });
						Assert.Equal(e.AngleCount, a.AngleCount);
						for (int k = 0; k < e.AngleCount; k++)
						{
							Assert.Equal(e.get_Angles(k).Pan, a.get_Angles(k).Pan);
							Assert.Equal(e.get_Angles(k).Tilt, a.get_Angles(k).Tilt);
						}
					}
					Assert.Equal(expected.Beams.Count, actual.Beams.Count);
					for (int j = 0; j < expected.Beams.Count; j++)
					{
						Assert.Equal(expected.Beams[j].PositionName, actual.Beams[j].PositionName);
						Assert.Equal(expected.Beams[j].ExportToVisualString(), actual.Beams[j].ExportToVisualString());
					}
				}
			});
		}

		[Fact]
		public void EffectManagerFileListsTheEffectsWhoseShellIsInTheLibrary()
		{
			Gui.Run(() =>
			{
				EffectLibrary library = new EffectLibrary();
				library.Load(Application.StartupPath + "/Resources/Effects/Default.lib");
				CreatorEffectManager manager = new CreatorEffectManager();
				manager.Load(Application.StartupPath + "/Resources/Effects/Default.efx", library);
				Assert.Equal(15, manager.EffectDescriptorCount);
				CreatorEffectDescriptor d = manager[1];
				Assert.Equal(new object[] { "Red Peony", 100, 3500, 100, "FF2020", "Red peony shell, 100 mm", "RP100" },
					new object[] { d.effectName, d.caliber, d.duration, d.height, d.colorString, d.effectDescription, d.effectRef });
				Assert.Equal(15, manager.GetDescriptorFromEffectName("gold mine").height);

				library.ShellLibrary.Shells.Remove(library.ShellLibrary.GetShell("Gold Mine"));
				manager.Load(Application.StartupPath + "/Resources/Effects/Default.efx", library);
				Assert.Equal(13, manager.EffectDescriptorCount);
				Assert.Null(manager.GetDescriptorFromEffectName("Gold Mine"));
			});
		}

		private static VisualScriptCueEffect NewEffect(string name, string color, string position, int caliber, int height, int duration, string description, string reference)
		{
			VisualScriptCueEffect effect = new VisualScriptCueEffect();
			effect.EffectName = name;
			effect.ColorString = color;
			effect.PositionName = position;
			effect.Caliber = caliber;
			effect.Height = height;
			effect.Duration = duration;
			effect.EffectDescription = description;
			effect.EffectRef = reference;
			return effect;
		}
	}
}

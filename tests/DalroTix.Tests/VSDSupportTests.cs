using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VSDSupport;
using Xunit;

namespace DalroTix.Tests
{
	public class VSDSupportTests
	{
		[Fact]
		public void LibrarySavedAndLoadedBackKeepsItsShellsAndSnapshots()
		{
			Gui.Run(() =>
			{
				EffectLibrary library = new EffectLibrary();
				Assert.True(library.Load(Application.StartupPath + "/Resources/Effects/Default.lib"));
				Bitmap snapshot = new Bitmap(4, 4);
				snapshot.SetPixel(1, 2, Color.Red);
				library.ShellLibrary.GetShell("Gold Willow").SetSnapshot(snapshot);
				string filename = Gui.NewFolder() + "/saved.lib";
				library.Save(filename);

				EffectLibrary loaded = new EffectLibrary();
				Assert.True(loaded.Load(filename));
				Assert.Equal(8, loaded.ShellLibrary.GetShellCount());
				for (int i = 0; i < 8; i++)
				{
					Shell shell = library.ShellLibrary.GetShell(i);
					Shell back = loaded.ShellLibrary.GetShell(i);
					Assert.Equal(shell.Name, back.Name);
					Assert.Equal(shell.Description, back.Description);
					Assert.Equal(shell.ShellType, back.ShellType);
					Assert.Equal(shell.GetTestingColorString(), back.GetTestingColorString());
					Assert.Equal(shell.Snapshot, back.Snapshot);
				}
				Assert.Equal(SHELL_TYPE.IMPACT, loaded.ShellLibrary.GetShell("red flash").ShellType);
				Assert.Equal("2050ff-c0c0c0", loaded.ShellLibrary.GetShell("Blue Chrysanthemum").GetTestingColorString());
				Bitmap backSnapshot = loaded.ShellLibrary.GetShell("Gold Willow").GetSnapshot();
				Assert.Equal(new Size(4, 4), backSnapshot.Size);
				Assert.Equal(Color.Red.ToArgb(), backSnapshot.GetPixel(1, 2).ToArgb());
			});
		}

		[Fact]
		public void OnlyAReadableLibraryPassesTheCheck()
		{
			Gui.Run(() =>
			{
				string folder = Gui.NewFolder();
				File.WriteAllText(folder + "/garbage.lib", "not a library");
				Assert.True(Utilities.CheckEffectLibrary(Application.StartupPath + "/Resources/Effects/Default.lib"));
				Assert.False(Utilities.CheckEffectLibrary(folder + "/missing.lib"));
				Assert.False(Utilities.CheckEffectLibrary(folder + "/garbage.lib"));
			});
		}

		[Fact]
		public void RecentFilesKeepNewestFirstUpToEightWithoutRepeatsAcrossSaveAndLoad()
		{
			Gui.Run(() =>
			{
				MainForm form = Gui.NewMainForm();
				MRU mru = (MRU)typeof(MainForm).GetField("mru", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				for (int i = 1; i <= 10; i++)
				{
					mru.AddItem("/shows/show" + i + ".vsc");
				}
				mru.AddItem("/shows/show5.vsc");
				Gui.Call(form, "UpdateMRU");
				Gui.Call(form, "LoadMRU");

				List<string> shown = new List<string>();
				ToolStripMenuItem recentFiles = (ToolStripMenuItem)typeof(MainForm).GetField("recentFilesToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				foreach (ToolStripItem item in recentFiles.DropDownItems)
				{
					shown.Add(item.Text);
				}
				Assert.Equal(new[] { "/shows/show5.vsc", "/shows/show10.vsc", "/shows/show9.vsc", "/shows/show8.vsc",
					"/shows/show7.vsc", "/shows/show6.vsc", "/shows/show4.vsc", "/shows/show3.vsc" }, shown);
			});
		}

		[Fact]
		public void VisualConfigurationValuesAreReadBackAndAnUnknownLanguageFallsBackToEnglish()
		{
			Gui.Run(() =>
			{
				File.WriteAllText(Environment.GetEnvironmentVariable("APPDATA") + "/ShowDirector/visual.cfg",
					"language = Klingon\nmaximum_texture_size=2048\n");
				MainForm form = Gui.NewMainForm();
				Assert.Equal("2048", form.visualConfiguration.GetValue("maximum_texture_size"));
				Assert.Equal("Klingon", form.visualConfiguration.GetValue("language"));
				Assert.Equal("", form.visualConfiguration.GetValue("no_such_key"));
				MenuStrip menu = (MenuStrip)form.Controls.Find("mainMenu_menuStrip", true)[0];
				Assert.Equal("File", menu.Items[0].Text);
			});
		}

	}
}

/*
 * Loads the default effect library and effect file, then checks that the effect manager keeps only
 * descriptors whose shell is in the library. With every shell present it has 15 descriptors. After
 * the "Gold Mine" shell is removed and the same file is loaded again, it has 13.
 */
using System.Windows.Forms;
using VSDSupport;
using VSDSupport.VisualCreator;
using Xunit;

namespace DalroTix.Tests
{
	public class OleDbTests
	{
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
				// The lookup is given a lower-case name and still finds a descriptor with height
				// 15.
				Assert.Equal(15, manager.GetDescriptorFromEffectName("gold mine").height);

				library.ShellLibrary.Shells.Remove(library.ShellLibrary.GetShell("Gold Mine"));
				// Loading into the same manager gives 13, not 28, so Load replaces the earlier
				// descriptors. Two of the fifteen effects use the removed shell.
				manager.Load(Application.StartupPath + "/Resources/Effects/Default.efx", library);
				Assert.Equal(13, manager.EffectDescriptorCount);
				Assert.Null(manager.GetDescriptorFromEffectName("Gold Mine"));
			});
		}
	}
}

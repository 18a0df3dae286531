using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DalroTix.Tests
{
	public class VSDSupportTests
	{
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
	}
}

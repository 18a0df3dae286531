/*
 * Checks that Utilities.CheckEffectLibrary accepts the bundled default library but rejects missing
 * or non-library files, and that ToFloat and FloatToString follow the separator argument.
 */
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
				// Writing plain text gives a file that exists but is not a library, so its
				// rejection is separate from the missing-file case.
				File.WriteAllText(folder + "/garbage.lib", "not a library");
				Assert.True(Utilities.CheckEffectLibrary(Application.StartupPath + "/Resources/Effects/Default.lib"));
				Assert.False(Utilities.CheckEffectLibrary(folder + "/missing.lib"));
				Assert.False(Utilities.CheckEffectLibrary(folder + "/garbage.lib"));
			});
		}

		[Fact]
		public void NumbersAreReadAndWrittenWithTheDecimalSeparatorAsked()
		{
			Assert.Equal(2.5f, Utilities.ToFloat("2,5", ","));
			// The same -0.25 value is formatted with both separators.
			Assert.Equal("-0,25", Utilities.FloatToString(-0.25f, ","));
			Assert.Equal(1234.5f, Utilities.ToFloat("1234.5", "."));
			Assert.Equal("-0.25", Utilities.FloatToString(-0.25f, "."));
		}
	}
}

using System;
using System.Windows.Forms;
using VSDComponents;
using Xunit;

namespace DalroTix.Tests
{
	public class PropertyGridTests
	{
		[Fact]
		public void EditsInTheOptionsGridAreWrittenIntoTheSettingsOfTheSelectedTab()
		{
			Gui.Run(() =>
			{
				OptionsForm form = OpenOptions();
				Editor<TextBox>(form, "WindForce").Text = "12";
				form.ValidateChildren();
				Editor<CheckBox>(form, "ShowGrid").Checked = false;
				Editor<ComboBox>(form, "SmokeEffect").SelectedIndex = 2;
				Assert.Equal(12, form.settings.EnvironmentSettings.WindForce);
				Assert.False(form.settings.EnvironmentSettings.ShowGrid);
				Assert.Equal(3, form.settings.EnvironmentSettings.SmokeEffect);

				Infragistics.Win.UltraWinTabControl.UltraTabStripControl tabs = (Infragistics.Win.UltraWinTabControl.UltraTabStripControl)form.Controls.Find("settings_ultraTabStripControl", true)[0];
				tabs.SelectedTab = tabs.Tabs["SoundSettings"];
				Assert.Empty(form.Controls.Find("WindForce", true));
				Editor<TextBox>(form, "SoundVolume").Text = "40";
				form.ValidateChildren();
				Assert.Equal(40, form.settings.SoundSettings.SoundVolume);
				Assert.Equal(12, form.settings.EnvironmentSettings.WindForce);
			});
		}

		[Fact]
		public void TextThatIsNoIntegerRaisesNothingAndTheItemShowsItsValueAgain()
		{
			Gui.Run(() =>
			{
				OptionsForm form = OpenOptions();
				int windForce = form.settings.EnvironmentSettings.WindForce;
				TextBox editor = Editor<TextBox>(form, "WindForce");
				editor.Text = "strong";
				form.ValidateChildren();
				Assert.Equal(windForce.ToString(), editor.Text);
				Assert.Equal(windForce, form.settings.EnvironmentSettings.WindForce);
			});
		}

		// As the Options menu opens it, on the program's default settings.
		private static OptionsForm OpenOptions()
		{
			Utilities.InitializeGlobalMessages();
			OptionsForm form = new OptionsForm();
			form.Initialize(new CreatorOptions());
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static T Editor<T>(Form form, string key) where T : Control
		{
			VSDPropertyGrid grid = (VSDPropertyGrid)form.Controls.Find("options_vsdPropertyGrid", true)[0];
			T editor = (T)grid.Controls.Find(key, true)[0];
			editor.Focus();
			return editor;
		}
	}
}

/*
 * Shows a modal options dialog that edits a CreatorOptions object through one property grid shared
 * by four tabs. Initialize loads the given options into the form's own settings object and fills
 * the grid for the first tab. Each tab change clears the grid and rebuilds it from the matching
 * part of settings. Each grid edit is written straight back to that part by reflection, using the
 * item key as the property name. The Apply button closes the dialog with DialogResult.OK and
 * Cancel closes it with DialogResult.Cancel, and the edited values are left in the public settings
 * field.
 */
using Localization;
using VSDComponents;
using System;
using System.Collections.Generic;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalroTix
{
	public class OptionsForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabStripControl settings_ultraTabStripControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private VSDComponents.VSDPropertyGrid options_vsdPropertyGrid;
		private Infragistics.Win.Misc.UltraButton optionsCancel_ultraButton;
		private Infragistics.Win.Misc.UltraButton optionsApply_ultraButton;

		/// <summary>
		/// The object being edited; it is created in the constructor and filled by Initialize, and
		/// every grid edit is written into one of its four sub-objects.
		/// </summary>
		public CreatorOptions settings;

		/// <summary>
		/// InitializeComponent runs first so that the controls exist before SetFormMessages is
		/// handed the form.
		/// </summary>
		public OptionsForm()
		{
			InitializeComponent();
						
			this.settings = new CreatorOptions();

			Utilities.SetFormMessages(this);
		}

		/// <summary>
		/// Call this before showing the form; until then settings holds a fresh CreatorOptions and
		/// the grid is empty.
		/// </summary>
		public void Initialize(CreatorOptions _settings)
		{
			this.settings.CopyFromOptions(_settings);
			// The key must equal one of the tab keys set in InitializeComponent.
			this.settings_ultraTabStripControl.SelectedTab = this.settings_ultraTabStripControl.Tabs["3DModelsSettings"];
			// Called explicitly so that the grid is filled even if the selection does not change
			// and no SelectedTabChanged event is raised.
			SwitchToTab("3DModelsSettings");
		}

		/// <summary>
		/// Rebuilds the grid for the tab with the given key by adding categories and items and
		/// loading each item from settings. The second argument of each AddItem is the item key,
		/// and it must match a property name on that tab's settings class exactly, because
		/// options_vsdPropertyGrid_OnValueChanged finds the target property by that key. A key
		/// matching none of the four tabs leaves the grid empty.
		/// </summary>
		private void SwitchToTab(String key)
		{
			// Without this, the categories of the previous tab would stay in the grid next to the
			// new ones.
			this.options_vsdPropertyGrid.ClearCategories();

			if (key.Equals("3DModelsSettings"))
			{  
				VSDPropertyGridItemCategory category;
				VSDPropertyGridItem item;

				category = this.options_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("positionsSettingsCategory"), "", "Permits to establish the basic settings for the positions that are displayed in the 3d environment.");
				item = category.AddItem(Utilities.messages.getMessage("vectorsSizePropertyCaption"), "VectorsSize", Utilities.messages.getMessage("vectorsSizePropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_FLOAT);
				((VSDPropertyGridItemFloat)item).Value = this.settings.EnvironmentSettings.VectorsSize;
				
                item = category.AddItem(Utilities.messages.getMessage("showReferenceGridPropertyCaption"), "ShowGrid", Utilities.messages.getMessage("showReferenceGridPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_BOOL);
				((VSDPropertyGridItemBoolean)item).Value = this.settings.EnvironmentSettings.ShowGrid;

				category = this.options_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("smokeSettingsCategory"), "", "Permits to establish parameters for the smoke.");
				// The enum items are added in the order On, Off, Effect Only, and the stored value
				// is one-based: 1 selects index 0 (On), 2 selects index 1 (Off) and 3 selects
				// index 2 (Effect Only). GetValueFromPropertyGridItem adds the 1 back when the
				// user picks a value.
				item = category.AddItem(Utilities.messages.getMessage("smokeEffectPropertyCaption"), "SmokeEffect", Utilities.messages.getMessage("smokeEffectPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_ENUM);
				((VSDPropertyGridItemEnum)item).Add(Utilities.messages.getMessage("onPropertyValue"), "On");
				((VSDPropertyGridItemEnum)item).Add(Utilities.messages.getMessage("offPropertyValue"), "Off");
				((VSDPropertyGridItemEnum)item).Add(Utilities.messages.getMessage("effectOnlyPropertyValue"), "Effect Only");
				((VSDPropertyGridItemEnum)item).SelectedIndex = this.settings.EnvironmentSettings.SmokeEffect - 1;

				// Uses the same three choices and the same one-based mapping as SmokeEffect.
				item = category.AddItem(Utilities.messages.getMessage("coreLightEffectPropertyCaption"), "CoreLightEffect", Utilities.messages.getMessage("coreLightEffectPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_ENUM);
				((VSDPropertyGridItemEnum)item).Add(Utilities.messages.getMessage("onPropertyValue"), "On");
				((VSDPropertyGridItemEnum)item).Add(Utilities.messages.getMessage("offPropertyValue"), "Off");
				((VSDPropertyGridItemEnum)item).Add(Utilities.messages.getMessage("effectOnlyPropertyValue"), "Effect Only");
				((VSDPropertyGridItemEnum)item).SelectedIndex = this.settings.EnvironmentSettings.CoreLightEffect - 1;

				category = this.options_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("windSettingsCategory"), "", "Permits to establish parameters for the wind.");
				item = category.AddItem(Utilities.messages.getMessage("windDirectionPropertyCaption"), "WindDirection", Utilities.messages.getMessage("windDirectionPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_INTEGER);
				((VSDPropertyGridItemInteger)item).Value = this.settings.EnvironmentSettings.WindDirection;
				item = category.AddItem(Utilities.messages.getMessage("windForcePropertyCaption"), "WindForce", Utilities.messages.getMessage("windForcePropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_INTEGER);
				((VSDPropertyGridItemInteger)item).Value = this.settings.EnvironmentSettings.WindForce;
			}

			if (key.Equals("GUISettings"))
			{
				VSDPropertyGridItemCategory category;
				VSDPropertyGridItem item;

				category = this.options_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("waveformPanelAppearanceCategory"), "", "Permits to establish the colors to use for all the entities displayed in the panels of the main window.");
				item = category.AddItem(Utilities.messages.getMessage("backgroundColorPropertyCaption"), "WaveformBackColor", Utilities.messages.getMessage("backgroundColorPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR);
				((VSDPropertyGridItemColor)item).Value = this.settings.GuiSettings.WaveformBackColor;
				item = category.AddItem(Utilities.messages.getMessage("waveformSamplesColorPropertyCaption"), "WaveformWaveColor", Utilities.messages.getMessage("waveformSamplesColorPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR);
				((VSDPropertyGridItemColor)item).Value = this.settings.GuiSettings.WaveformWaveColor;
				item = category.AddItem(Utilities.messages.getMessage("markerColorPropertyCaption"), "WaveformMarkerColor", Utilities.messages.getMessage("markerColorPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR);
				((VSDPropertyGridItemColor)item).Value = this.settings.GuiSettings.WaveformMarkerColor;
				item = category.AddItem(Utilities.messages.getMessage("textBackgroundColorPropertyCaption"), "WaveformTextBackColor", Utilities.messages.getMessage("textBackgroundColorPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR);
				((VSDPropertyGridItemColor)item).Value = this.settings.GuiSettings.WaveformTextBackColor;
				item = category.AddItem(Utilities.messages.getMessage("textForegroundColorPropertyCaption"), "WaveformTextForeColor", Utilities.messages.getMessage("textForegroundColorPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR);
				((VSDPropertyGridItemColor)item).Value = this.settings.GuiSettings.WaveformTextForeColor;


				category = this.options_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("waveformCuesAppearanceCategory"), "", "");
				item = category.AddItem(Utilities.messages.getMessage("emptyCuesColorPropertyCaption"), "WaveformEmptyCuesColor", Utilities.messages.getMessage("emptyCuesColorPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR);
				((VSDPropertyGridItemColor)item).Value = this.settings.GuiSettings.WaveformEmptyCuesColor;
				item = category.AddItem(Utilities.messages.getMessage("selectedEmptyCuesColorPropertyCaption"), "WaveformSelectedEmptyCuesColor", Utilities.messages.getMessage("selectedEmptyCuesColorPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR);
				((VSDPropertyGridItemColor)item).Value = this.settings.GuiSettings.WaveformSelectedEmptyCuesColor;
				item = category.AddItem(Utilities.messages.getMessage("filledCuesColorPropertyCaption"), "WaveformFilledCuesColor", Utilities.messages.getMessage("filledCuesColorPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR);
				((VSDPropertyGridItemColor)item).Value = this.settings.GuiSettings.WaveformFilledCuesColor;
				item = category.AddItem(Utilities.messages.getMessage("selectedfilledCuesColorPropertyCaption"), "WaveformSelectedFilledCuesColor", Utilities.messages.getMessage("selectedfilledCuesColorPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR);
				((VSDPropertyGridItemColor)item).Value = this.settings.GuiSettings.WaveformSelectedFilledCuesColor;
				item = category.AddItem(Utilities.messages.getMessage("waveformMarkerColorPropertyCaption"), "WaveformCueMarkerColor", Utilities.messages.getMessage("waveformMarkerColorPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR);
				((VSDPropertyGridItemColor)item).Value = this.settings.GuiSettings.WaveformCueMarkerColor;
				item = category.AddItem(Utilities.messages.getMessage("cuesSizePropertyCaption"), "WaveformCuesSize", Utilities.messages.getMessage("cuesSizePropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_INTEGER);
				((VSDPropertyGridItemInteger)item).Value = this.settings.GuiSettings.WaveformCuesSize;


				category = this.options_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("toolbarsAppearanceCategory"), "", "");
				item = category.AddItem(Utilities.messages.getMessage("useBigIconsPropertyCaption"), "ToolbarUseBigIcons", Utilities.messages.getMessage("useBigIconsPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_BOOL);
				((VSDPropertyGridItemBoolean)item).Value = this.settings.GuiSettings.ToolbarUseBigIcons;

				item = category.AddItem(Utilities.messages.getMessage("showWizardAtStartupPropertyCaption"), "ShowWizardAtStartup", Utilities.messages.getMessage("showWizardAtStartupPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_BOOL);
				((VSDPropertyGridItemBoolean)item).Value = this.settings.GuiSettings.ShowWizardAtStartup;
			}

			if (key.Equals("SoundSettings"))
			{
				VSDPropertyGridItemCategory category;
				VSDPropertyGridItem item;

				category = this.options_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("generalSoundSettingsCategory"), "", "");
				item = category.AddItem(Utilities.messages.getMessage("soundEnabledPropertyCaption"), "SoundEnabled", Utilities.messages.getMessage("soundEnabledPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_BOOL);
				((VSDPropertyGridItemBoolean)item).Value = this.settings.SoundSettings.SoundEnabled; 
				item = category.AddItem(Utilities.messages.getMessage("soundVolumePropertyCaption"), "SoundVolume", Utilities.messages.getMessage("soundVolumePropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_INTEGER);
				((VSDPropertyGridItemInteger)item).Value = this.settings.SoundSettings.SoundVolume;
			}

			if (key.Equals("VideoSettings"))
			{
				VSDPropertyGridItemCategory category;
				VSDPropertyGridItem item;

				category = this.options_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("renderingSettingsCategory"), "", "");
				item = category.AddItem(Utilities.messages.getMessage("filteringPropertyCaption"), "Filtering", Utilities.messages.getMessage("filteringPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_BOOL);
				((VSDPropertyGridItemBoolean)item).Value = this.settings.VideoSettings.Filtering;
				item = category.AddItem(Utilities.messages.getMessage("textureLoResPropertyCaption"), "TextureLowRes", Utilities.messages.getMessage("textureLoResPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_BOOL);
				((VSDPropertyGridItemBoolean)item).Value = this.settings.VideoSettings.TextureLowRes;
				item = category.AddItem(Utilities.messages.getMessage("lightingPropertyCaption"), "Lighting", Utilities.messages.getMessage("lightingPropertyDescription"), VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_BOOL);
				((VSDPropertyGridItemBoolean)item).Value = this.settings.VideoSettings.Lighting;
			}

			// Needed after the categories are added, so the grid shows the rebuilt set.
			this.options_vsdPropertyGrid.RefreshCategories();
		}

		/// <summary>
		/// Keeps the grid in step with the selected tab, which
		/// options_vsdPropertyGrid_OnValueChanged relies on to find the settings object to write
		/// to.
		/// </summary>
		private void settings_ultraTabStripControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			this.SwitchToTab(e.Tab.Key);
		}

		/// <summary>
		/// Unboxes the item's current value according to its ItemType, so it can be passed to
		/// PropertyInfo.SetValue. Enum items give their one-based position, so picking Effect Only
		/// (index 2) returns 3.
		/// </summary>
		private object GetValueFromPropertyGridItem(VSDPropertyGridItem item)
		{
			switch (item.ItemType)
			{
				case VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_BOOL:
					return ((VSDPropertyGridItemBoolean)item).Value;

				case VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR:
					return ((VSDPropertyGridItemColor)item).Value;

				case VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_ENUM:
					return ((VSDPropertyGridItemEnum)item).SelectedIndex + 1;

				case VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_FLOAT:
					return ((VSDPropertyGridItemFloat)item).Value;

                case VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_INTEGER:
					return ((VSDPropertyGridItemInteger)item).Value;

				case VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_STRING:
					return ((VSDPropertyGridItemString)item).Value;

				// A type that is not listed gives null, and the caller then drops the edit.
				default:
					return null;
			}
		}

		/// <summary>
		/// Writes one edited grid value into settings. The selected tab decides which settings
		/// object and type receive it, and e.Item.Key names the property. For example, an edit to
		/// the WindForce item on the 3DModelsSettings tab sets EnvironmentSettings.WindForce. Edits
		/// take effect at once, while the dialog is still open.
		/// </summary>
		private void options_vsdPropertyGrid_OnValueChanged(VSDPropertyValueChangedEventArgs e)
		{
			Type settingsObjectType = null;
			Object settingsObjectValue;
			Object settingsObject = null;

			settingsObjectValue = this.GetValueFromPropertyGridItem(e.Item);
			if (settingsObjectValue != null)
			{
				// These checks rely on the grid always showing the selected tab's items, which the
				// SelectedTabChanged handler ensures.
				if (this.settings_ultraTabStripControl.SelectedTab.Key.Equals("3DModelsSettings"))
				{
					settingsObjectType = typeof(EnvironmentSettings);		
					settingsObject = settings.EnvironmentSettings;
				}

				if (this.settings_ultraTabStripControl.SelectedTab.Key.Equals("GUISettings"))
				{
					settingsObjectType = typeof(GUISettings);
					settingsObject = settings.GuiSettings;
				}

				if (this.settings_ultraTabStripControl.SelectedTab.Key.Equals("SoundSettings"))
				{
					settingsObjectType = typeof(SoundSettings);
					settingsObject = settings.SoundSettings;
				}

				if (this.settings_ultraTabStripControl.SelectedTab.Key.Equals("VideoSettings"))
				{
					settingsObjectType = typeof(VideoSettings);
					settingsObject = settings.VideoSettings;
				}

				// Both stay null when the selected tab key matches none of the four keys, and the
				// edit is then ignored.
				if ((settingsObjectType != null) && (settingsObject != null))
				{
					// The lookup is by exact, case-sensitive name, so a key with no matching
					// public property returns null and the edit is silently dropped.
					System.Reflection.PropertyInfo prop = settingsObjectType.GetProperty(e.Item.Key);
					if (prop != null)
					{
						// The value must be assignable to the property's type; reflection throws
						// an ArgumentException for a mismatch, such as a boxed int set on a float
						// property.
						prop.SetValue(settingsObject, settingsObjectValue, null);
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the four tabs with the keys that SwitchToTab and the value handler compare
		/// against. The single property grid is placed on the shared controls page, so every tab
		/// shows the same grid. The method also connects SelectedTabChanged and OnValueChanged,
		/// which drive the whole form.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			VSDComponents.VSDPropertyContainer vsdPropertyContainer1 = new VSDComponents.VSDPropertyContainer();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
			this.settings_ultraTabStripControl = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.options_vsdPropertyGrid = new VSDComponents.VSDPropertyGrid();
			this.optionsCancel_ultraButton = new Infragistics.Win.Misc.UltraButton();
			this.optionsApply_ultraButton = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.settings_ultraTabStripControl)).BeginInit();
			this.settings_ultraTabStripControl.SuspendLayout();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// settings_ultraTabStripControl
			// 
			this.settings_ultraTabStripControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.settings_ultraTabStripControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.settings_ultraTabStripControl.Location = new System.Drawing.Point(2, 1);
			this.settings_ultraTabStripControl.Name = "settings_ultraTabStripControl";
			appearance1.FontData.BoldAsString = "True";
			appearance1.ForeColor = System.Drawing.Color.Blue;
			this.settings_ultraTabStripControl.SelectedTabAppearance = appearance1;
			this.settings_ultraTabStripControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
				this.options_vsdPropertyGrid});
			this.settings_ultraTabStripControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.settings_ultraTabStripControl.Size = new System.Drawing.Size(488, 282);
			this.settings_ultraTabStripControl.SupportThemes = false;
			this.settings_ultraTabStripControl.TabIndex = 0;
			ultraTab1.Key = "3DModelsSettings";
			ultraTab1.Text = "3D Models Settings";
			ultraTab2.Key = "GUISettings";
			ultraTab2.Text = "GUI Settings";
			ultraTab3.Key = "SoundSettings";
			ultraTab3.Text = "Sound Settings";
			ultraTab4.Key = "VideoSettings";
			ultraTab4.Text = "Video Settings";
			this.settings_ultraTabStripControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
				ultraTab1,
				ultraTab2,
				ultraTab3,
				ultraTab4});
			this.settings_ultraTabStripControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			this.settings_ultraTabStripControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.settings_ultraTabStripControl_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Controls.Add(this.options_vsdPropertyGrid);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(2, 22);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(484, 258);
			// 
			// options_vsdPropertyGrid
			// 
			this.options_vsdPropertyGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.options_vsdPropertyGrid.Location = new System.Drawing.Point(3, 3);
			this.options_vsdPropertyGrid.Name = "options_vsdPropertyGrid";
			this.options_vsdPropertyGrid.SelectedObject = vsdPropertyContainer1;
			this.options_vsdPropertyGrid.Size = new System.Drawing.Size(478, 252);
			this.options_vsdPropertyGrid.TabIndex = 0;
			this.options_vsdPropertyGrid.ToolbarVisible = false;
			this.options_vsdPropertyGrid.OnValueChanged += new OnValueChanged_Delegate(this.options_vsdPropertyGrid_OnValueChanged);
			// 
			// optionsCancel_ultraButton
			// 
			this.optionsCancel_ultraButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.optionsCancel_ultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.optionsCancel_ultraButton.Location = new System.Drawing.Point(415, 287);
			this.optionsCancel_ultraButton.Name = "optionsCancel_ultraButton";
			this.optionsCancel_ultraButton.Size = new System.Drawing.Size(75, 27);
			this.optionsCancel_ultraButton.TabIndex = 1;
			this.optionsCancel_ultraButton.Text = "Cancel";
			// 
			// optionsApply_ultraButton
			// 
			this.optionsApply_ultraButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.optionsApply_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.optionsApply_ultraButton.Location = new System.Drawing.Point(334, 287);
			this.optionsApply_ultraButton.Name = "optionsApply_ultraButton";
			this.optionsApply_ultraButton.Size = new System.Drawing.Size(75, 27);
			this.optionsApply_ultraButton.TabIndex = 2;
			this.optionsApply_ultraButton.Text = "Apply";
			// 
			// OptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 318);
			this.Controls.Add(this.optionsApply_ultraButton);
			this.Controls.Add(this.optionsCancel_ultraButton);
			this.Controls.Add(this.settings_ultraTabStripControl);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 342);
			this.Name = "OptionsForm";
			this.Text = "Options";
			((System.ComponentModel.ISupportInitialize)(this.settings_ultraTabStripControl)).EndInit();
			this.settings_ultraTabStripControl.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

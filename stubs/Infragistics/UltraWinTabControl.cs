// Stands in for the Infragistics.Win.UltraWinTabControl and Infragistics.Win.UltraWinTabs tab
// controls of the Infragistics Windows Forms controls: a panel that shows the selected tab's page,
// and a strip of tabs (a plain TabControl) over one page of shared controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>
	/// Kind of scroll buttons of a tab row; the replacement keeps the setting only.
	/// </summary>
	public enum ScrollButtonTypes
	{
		Default,
		None
	}

	/// <summary>
	/// Whether a tab row shows scroll buttons; the replacement keeps the setting only.
	/// </summary>
	public enum TabScrollButtons
	{
		Default,
		None
	}
}

namespace Infragistics.Win.UltraWinTabControl
{
	using Infragistics.Win.UltraWinTabs;

	/// <summary>
	/// Style of a tab control; the replacement keeps the setting only.
	/// </summary>
	public enum UltraTabControlStyle
	{
		Default,
		Wizard,
		VisualStudio2005
	}

	/// <summary>
	/// View style of a tab strip; the replacement keeps the setting only.
	/// </summary>
	public enum ViewStyle
	{
		Default,
		Office2003
	}

	/// <summary>
	/// Handler of UltraTabStripControl.SelectedTabChanged.
	/// </summary>
	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	/// <summary>
	/// Tells the handler which tab is now selected.
	/// </summary>
	public class SelectedTabChangedEventArgs : EventArgs
	{
		private UltraTab tab;

		public SelectedTabChangedEventArgs(UltraTab tab)
		{
			this.tab = tab;
		}

		public UltraTab Tab
		{
			get { return tab; }
		}
	}

	/// <summary>
	/// The page of a tab: a plain Panel.
	/// </summary>
	public class UltraTabPageControl : Panel
	{
	}

	/// <summary>
	/// The page of the controls that every tab shows.
	/// </summary>
	public class UltraTabSharedControlsPage : UltraTabPageControl
	{
	}

	/// <summary>
	/// A tab: its key, its text and its page.
	/// </summary>
	public class UltraTab
	{
		internal int index;
		private string key;
		private string text;
		private UltraTabPageControl tabPage;

		public string Key
		{
			get { return key; }
			set { key = value; }
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public UltraTabPageControl TabPage
		{
			get { return tabPage; }
			set { tabPage = value; }
		}

		/// <summary>
		/// The tab's position in the collection it was added to.
		/// </summary>
		public int Index
		{
			get { return index; }
		}
	}

	/// <summary>
	/// The tabs of a tab control or tab strip; the control shows them again on Added.
	/// </summary>
	public class UltraTabsCollection
	{
		internal List<UltraTab> list = new List<UltraTab>();
		/// <summary>
		/// Raised after tabs are added.
		/// </summary>
		internal event EventHandler Added;

		public int Count
		{
			get { return list.Count; }
		}

		public UltraTab this[int index]
		{
			get { return list[index]; }
		}

		/// <summary>
		/// The first tab with the key, or null.
		/// </summary>
		public UltraTab this[string key]
		{
			get
			{
				for (int i = 0; i < list.Count; i++)
				{
					if (list[i].Key == key)
					{
						return list[i];
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Adds the tabs after the others, numbering them on.
		/// </summary>
		public void AddRange(UltraTab[] tabs)
		{
			for (int i = 0; i < tabs.Length; i++)
			{
				UltraTab tab = tabs[i];
				tab.index = list.Count;
				list.Add(tab);
			}
			if (Added != null)
				Added(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Shows only the selected tab's page, filling the control; the pages are switched by code
	/// (SelectedTab), so no row of tab headers is drawn. The controls of the shared controls page
	/// are moved onto each page as it is selected.
	/// </summary>
	public class UltraTabControl : Panel, ISupportInitialize
	{
		private UltraTabsCollection tabs = new UltraTabsCollection();
		private UltraTab selectedTab;
		private UltraTabSharedControlsPage sharedControlsPage;
		private List<Control> sharedControls = new List<Control>();
		private Appearance appearance;
		private ScrollButtonTypes scrollButtonTypes;
		private TabScrollButtons scrollButtons;
		private DefaultableBoolean showPartialTabs;
		private DefaultableBoolean showTabListButton;
		private bool showToolTips;
		private UltraTabControlStyle style;
		private bool supportThemes;

		public UltraTabControl()
		{
			tabs.Added += new EventHandler(Tabs_Added);
		}

		public UltraTabsCollection Tabs
		{
			get { return tabs; }
		}

		/// <summary>
		/// Setting it shows that tab's page.
		/// </summary>
		public UltraTab SelectedTab
		{
			get { return selectedTab; }
			set
			{
				selectedTab = value;
				ShowSelectedTab();
			}
		}

		/// <summary>
		/// The page is hidden; its controls are moved onto the selected tab's page.
		/// </summary>
		public UltraTabSharedControlsPage SharedControlsPage
		{
			set
			{
				sharedControlsPage = value;
				value.Visible = false;
				ShowSelectedTab();
			}
		}

		public Appearance Appearance
		{
			get { return appearance; }
			set { appearance = value; }
		}

		public ScrollButtonTypes ScrollButtonTypes
		{
			get { return scrollButtonTypes; }
			set { scrollButtonTypes = value; }
		}

		public TabScrollButtons ScrollButtons
		{
			get { return scrollButtons; }
			set { scrollButtons = value; }
		}

		public DefaultableBoolean ShowPartialTabs
		{
			get { return showPartialTabs; }
			set { showPartialTabs = value; }
		}

		public DefaultableBoolean ShowTabListButton
		{
			get { return showTabListButton; }
			set { showTabListButton = value; }
		}

		public bool ShowToolTips
		{
			get { return showToolTips; }
			set { showToolTips = value; }
		}

		public UltraTabControlStyle Style
		{
			get { return style; }
			set { style = value; }
		}

		public bool SupportThemes
		{
			get { return supportThemes; }
			set { supportThemes = value; }
		}

		/// <summary>
		/// Puts the new tabs' pages into the control, selects the first tab if none is selected yet,
		/// and shows the selected one.
		/// </summary>
		private void Tabs_Added(object sender, EventArgs e)
		{
			for (int i = 0; i < tabs.list.Count; i++)
			{
				UltraTab tab = tabs.list[i];
				tab.TabPage.Dock = DockStyle.Fill;
				if (tab.TabPage.Parent != this)
					Controls.Add(tab.TabPage);
			}
			if (selectedTab == null)
				selectedTab = tabs.list[0];
			ShowSelectedTab();
		}

		/// <summary>
		/// Shows only the selected tab's page and moves the shared controls onto it.
		/// </summary>
		private void ShowSelectedTab()
		{
			for (int i = 0; i < tabs.list.Count; i++)
			{
				UltraTab tab = tabs.list[i];
				tab.TabPage.Visible = tab == selectedTab;
			}
			if (sharedControlsPage == null || selectedTab == null)
				return;
			for (int i = 0; i < sharedControlsPage.Controls.Count; i++)
			{
				sharedControls.Add(sharedControlsPage.Controls[i]);
			}
			for (int i = 0; i < sharedControls.Count; i++)
			{
				selectedTab.TabPage.Controls.Add(sharedControls[i]);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// The controls of a tab strip's shared controls page; the strip puts them on the page on Added.
	/// </summary>
	public class SharedControlsCollection
	{
		internal List<Control> list = new List<Control>();
		/// <summary>
		/// Raised after controls are added.
		/// </summary>
		internal event EventHandler Added;

		public void AddRange(Control[] controls)
		{
			list.AddRange(controls);
			if (Added != null)
				Added(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// A row of tabs without pages of their own, over the shared controls page, which fills the
	/// rest of the control and stays the same whichever tab is selected.
	/// </summary>
	public class UltraTabStripControl : Panel, ISupportInitialize
	{
		private UltraTabsCollection tabs = new UltraTabsCollection();
		private SharedControlsCollection sharedControls = new SharedControlsCollection();
		private UltraTabSharedControlsPage sharedControlsPage;
		private TabControl strip = new TabControl();
		private Appearance selectedTabAppearance;
		private bool supportThemes;
		private ViewStyle viewStyle;

		/// <summary>
		/// Raised when another tab is selected.
		/// </summary>
		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabStripControl()
		{
			strip.Dock = DockStyle.Top;
			strip.Height = 22;
			strip.DrawMode = TabDrawMode.OwnerDrawFixed;
			strip.DrawItem += new DrawItemEventHandler(Strip_DrawItem);
			strip.SelectedIndexChanged += new EventHandler(Strip_SelectedIndexChanged);
			Controls.Add(strip);
			tabs.Added += new EventHandler(Tabs_Added);
			sharedControls.Added += new EventHandler(SharedControls_Added);
		}

		public UltraTabsCollection Tabs
		{
			get { return tabs; }
		}

		public SharedControlsCollection SharedControls
		{
			get { return sharedControls; }
		}

		/// <summary>
		/// The tab selected in the strip, or null when none is.
		/// </summary>
		public UltraTab SelectedTab
		{
			get { return strip.SelectedIndex < 0 ? null : tabs.list[strip.SelectedIndex]; }
			set { strip.SelectedIndex = value.Index; }
		}

		/// <summary>
		/// The page fills the control below the strip and takes the shared controls.
		/// </summary>
		public UltraTabSharedControlsPage SharedControlsPage
		{
			set
			{
				sharedControlsPage = value;
				value.Dock = DockStyle.Fill;
				if (value.Parent != this)
					Controls.Add(value);
				value.BringToFront();
				SharedControls_Added(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Colour and weight of the selected tab's text.
		/// </summary>
		public Appearance SelectedTabAppearance
		{
			get { return selectedTabAppearance; }
			set { selectedTabAppearance = value; }
		}

		public bool SupportThemes
		{
			get { return supportThemes; }
			set { supportThemes = value; }
		}

		public ViewStyle ViewStyle
		{
			get { return viewStyle; }
			set { viewStyle = value; }
		}

		/// <summary>
		/// Makes the strip's tabs again, one per tab.
		/// </summary>
		private void Tabs_Added(object sender, EventArgs e)
		{
			strip.TabPages.Clear();
			for (int i = 0; i < tabs.list.Count; i++)
			{
				strip.TabPages.Add(tabs.list[i].Text);
			}
		}

		/// <summary>
		/// Puts the shared controls not on the shared controls page yet onto it.
		/// </summary>
		private void SharedControls_Added(object sender, EventArgs e)
		{
			if (sharedControlsPage == null)
				return;
			for (int i = 0; i < sharedControls.list.Count; i++)
			{
				Control control = sharedControls.list[i];
				if (control.Parent != sharedControlsPage)
					sharedControlsPage.Controls.Add(control);
			}
		}

		/// <summary>
		/// The selected tab's text takes the colour and weight of SelectedTabAppearance.
		/// </summary>
		private void Strip_DrawItem(object sender, DrawItemEventArgs e)
		{
			Color color = ForeColor;
			FontStyle style = FontStyle.Regular;
			if (e.Index == strip.SelectedIndex && SelectedTabAppearance != null)
			{
				if (!SelectedTabAppearance.ForeColor.IsEmpty)
					color = SelectedTabAppearance.ForeColor;
				if (SelectedTabAppearance.FontData.bold)
					style = FontStyle.Bold;
			}
			using (Font font = new Font(Font, style))
			{
				TextRenderer.DrawText(e.Graphics, tabs.list[e.Index].Text, font, e.Bounds, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		/// <summary>
		/// Raises SelectedTabChanged with the tab now selected.
		/// </summary>
		private void Strip_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedTabChanged != null)
				SelectedTabChanged(this, new SelectedTabChangedEventArgs(SelectedTab));
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

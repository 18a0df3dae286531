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
	public enum ScrollButtonTypes
	{
		Default,
		None
	}

	public enum TabScrollButtons
	{
		Default,
		None
	}
}

namespace Infragistics.Win.UltraWinTabControl
{
	using Infragistics.Win.UltraWinTabs;

	public enum UltraTabControlStyle
	{
		Default,
		Wizard,
		VisualStudio2005
	}

	public enum ViewStyle
	{
		Default,
		Office2003
	}

	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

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

	public class UltraTabPageControl : Panel
	{
	}

	public class UltraTabSharedControlsPage : UltraTabPageControl
	{
	}

	public class UltraTab
	{
		internal int index;

		public string Key { get; set; }
		public string Text { get; set; }
		public UltraTabPageControl TabPage { get; set; }

		public int Index
		{
			get { return index; }
		}
	}

	public class UltraTabsCollection
	{
		internal List<UltraTab> list = new List<UltraTab>();
		internal event EventHandler Added;

		public int Count
		{
			get { return list.Count; }
		}

		public UltraTab this[int index]
		{
			get { return list[index]; }
		}

		public UltraTab this[string key]
		{
			get { return list.Find(t => t.Key == key); }
		}

		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab tab in tabs)
			{
				tab.index = list.Count;
				list.Add(tab);
			}
			if (Added != null)
				Added(this, EventArgs.Empty);
		}
	}

	// Shows only the selected tab's page, filling the control; the pages are switched by code
	// (SelectedTab), so no row of tab headers is drawn. The controls of the shared controls page
	// are moved onto each page as it is selected.
	public class UltraTabControl : Panel, ISupportInitialize
	{
		private UltraTabsCollection tabs = new UltraTabsCollection();
		private UltraTab selectedTab;
		private UltraTabSharedControlsPage sharedControlsPage;
		private List<Control> sharedControls = new List<Control>();

		public UltraTabControl()
		{
			tabs.Added += Tabs_Added;
		}

		public UltraTabsCollection Tabs
		{
			get { return tabs; }
		}

		public UltraTab SelectedTab
		{
			get { return selectedTab; }
			set
			{
				selectedTab = value;
				ShowSelectedTab();
			}
		}

		public UltraTabSharedControlsPage SharedControlsPage
		{
			set
			{
				sharedControlsPage = value;
				value.Visible = false;
				ShowSelectedTab();
			}
		}

		public Appearance Appearance { get; set; }
		public ScrollButtonTypes ScrollButtonTypes { get; set; }
		public TabScrollButtons ScrollButtons { get; set; }
		public DefaultableBoolean ShowPartialTabs { get; set; }
		public DefaultableBoolean ShowTabListButton { get; set; }
		public bool ShowToolTips { get; set; }
		public UltraTabControlStyle Style { get; set; }
		public bool SupportThemes { get; set; }

		private void Tabs_Added(object sender, EventArgs e)
		{
			foreach (UltraTab tab in tabs.list)
			{
				tab.TabPage.Dock = DockStyle.Fill;
				if (tab.TabPage.Parent != this)
					Controls.Add(tab.TabPage);
			}
			if (selectedTab == null)
				selectedTab = tabs.list[0];
			ShowSelectedTab();
		}

		private void ShowSelectedTab()
		{
			foreach (UltraTab tab in tabs.list)
				tab.TabPage.Visible = tab == selectedTab;
			if (sharedControlsPage == null || selectedTab == null)
				return;
			foreach (Control control in sharedControlsPage.Controls)
				sharedControls.Add(control);
			foreach (Control control in sharedControls)
				selectedTab.TabPage.Controls.Add(control);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class SharedControlsCollection
	{
		internal List<Control> list = new List<Control>();
		internal event EventHandler Added;

		public void AddRange(Control[] controls)
		{
			list.AddRange(controls);
			if (Added != null)
				Added(this, EventArgs.Empty);
		}
	}

	// A row of tabs without pages of their own, over the shared controls page, which fills the
	// rest of the control and stays the same whichever tab is selected.
	public class UltraTabStripControl : Panel, ISupportInitialize
	{
		private UltraTabsCollection tabs = new UltraTabsCollection();
		private SharedControlsCollection sharedControls = new SharedControlsCollection();
		private UltraTabSharedControlsPage sharedControlsPage;
		private TabControl strip = new TabControl();

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabStripControl()
		{
			strip.Dock = DockStyle.Top;
			strip.Height = 22;
			strip.DrawMode = TabDrawMode.OwnerDrawFixed;
			strip.DrawItem += Strip_DrawItem;
			strip.SelectedIndexChanged += Strip_SelectedIndexChanged;
			Controls.Add(strip);
			tabs.Added += Tabs_Added;
			sharedControls.Added += SharedControls_Added;
		}

		public UltraTabsCollection Tabs
		{
			get { return tabs; }
		}

		public SharedControlsCollection SharedControls
		{
			get { return sharedControls; }
		}

		public UltraTab SelectedTab
		{
			get { return strip.SelectedIndex < 0 ? null : tabs.list[strip.SelectedIndex]; }
			set { strip.SelectedIndex = value.Index; }
		}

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

		public Appearance SelectedTabAppearance { get; set; }
		public bool SupportThemes { get; set; }
		public ViewStyle ViewStyle { get; set; }

		private void Tabs_Added(object sender, EventArgs e)
		{
			strip.TabPages.Clear();
			foreach (UltraTab tab in tabs.list)
				strip.TabPages.Add(tab.Text);
		}

		private void SharedControls_Added(object sender, EventArgs e)
		{
			if (sharedControlsPage == null)
				return;
			foreach (Control control in sharedControls.list)
				if (control.Parent != sharedControlsPage)
					sharedControlsPage.Controls.Add(control);
		}

		// The selected tab's text takes the colour and weight of SelectedTabAppearance.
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

namespace DalroTix
{
	partial class EffectsForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Caliber");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Duration");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("VisualReference");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("EffectDescription");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Ref");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EffectsForm));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.largeIcons_radioButton = new System.Windows.Forms.RadioButton();
			this.smallIcons_radioButton = new System.Windows.Forms.RadioButton();
			this.effectsViewAs_label = new System.Windows.Forms.Label();
			this.effectList_listView = new System.Windows.Forms.ListView();
			this.duration_ultraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.duration_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.caliber_ultraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.caliber_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.effectList_dataGridView = new System.Windows.Forms.DataGridView();
			this.caliberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.EffectDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.durationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.visualReferenceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Ref = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.effectList_ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.sort_button = new System.Windows.Forms.Button();
			this.filter_button = new System.Windows.Forms.Button();
			this.showEffectsBy_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this.options_ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.effects_ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.insertingMessage_label = new System.Windows.Forms.Label();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.duration_ultraComboEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.caliber_ultraComboEditor)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.effectList_dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.effectList_ultraDataSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.options_ultraOptionSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.effects_ultraTabControl)).BeginInit();
			this.effects_ultraTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.largeIcons_radioButton);
			this.ultraTabPageControl1.Controls.Add(this.smallIcons_radioButton);
			this.ultraTabPageControl1.Controls.Add(this.effectsViewAs_label);
			this.ultraTabPageControl1.Controls.Add(this.effectList_listView);
			this.ultraTabPageControl1.Controls.Add(this.duration_ultraComboEditor);
			this.ultraTabPageControl1.Controls.Add(this.duration_ultraLabel);
			this.ultraTabPageControl1.Controls.Add(this.caliber_ultraComboEditor);
			this.ultraTabPageControl1.Controls.Add(this.caliber_ultraLabel);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(335, 338);
			// 
			// largeIcons_radioButton
			// 
			this.largeIcons_radioButton.AutoSize = true;
			this.largeIcons_radioButton.Location = new System.Drawing.Point(198, 0);
			this.largeIcons_radioButton.Name = "largeIcons_radioButton";
			this.largeIcons_radioButton.Size = new System.Drawing.Size(83, 19);
			this.largeIcons_radioButton.TabIndex = 8;
			this.largeIcons_radioButton.Text = "Large Icons";
			this.largeIcons_radioButton.UseVisualStyleBackColor = true;
			this.largeIcons_radioButton.CheckedChanged += new System.EventHandler(this.largeIcons_radioButton_CheckedChanged);
			// 
			// smallIcons_radioButton
			// 
			this.smallIcons_radioButton.AutoSize = true;
			this.smallIcons_radioButton.Checked = true;
			this.smallIcons_radioButton.Location = new System.Drawing.Point(73, 0);
			this.smallIcons_radioButton.Name = "smallIcons_radioButton";
			this.smallIcons_radioButton.Size = new System.Drawing.Size(80, 19);
			this.smallIcons_radioButton.TabIndex = 7;
			this.smallIcons_radioButton.TabStop = true;
			this.smallIcons_radioButton.Text = "Small Icons";
			this.smallIcons_radioButton.UseVisualStyleBackColor = true;
			this.smallIcons_radioButton.CheckedChanged += new System.EventHandler(this.smallIcons_radioButton_CheckedChanged);
			// 
			// effectsViewAs_label
			// 
			this.effectsViewAs_label.AutoSize = true;
			this.effectsViewAs_label.Location = new System.Drawing.Point(3, 2);
			this.effectsViewAs_label.Name = "effectsViewAs_label";
			this.effectsViewAs_label.Size = new System.Drawing.Size(48, 15);
			this.effectsViewAs_label.TabIndex = 6;
			this.effectsViewAs_label.Text = "View as:";
			// 
			// effectList_listView
			// 
			this.effectList_listView.AllowDrop = true;
			this.effectList_listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.effectList_listView.HideSelection = false;
			this.effectList_listView.Location = new System.Drawing.Point(3, 21);
			this.effectList_listView.MultiSelect = false;
			this.effectList_listView.Name = "effectList_listView";
			this.effectList_listView.Size = new System.Drawing.Size(329, 206);
			this.effectList_listView.TabIndex = 5;
			this.effectList_listView.UseCompatibleStateImageBehavior = false;
			this.effectList_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.effectList_listView_MouseDoubleClick);
			this.effectList_listView.SelectedIndexChanged += new System.EventHandler(this.effectList_listView_SelectedIndexChanged);
			this.effectList_listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.effectList_listView_DragDrop);
			this.effectList_listView.DragEnter += new System.Windows.Forms.DragEventHandler(this.effectList_listView_DragEnter);
			this.effectList_listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.effectList_listView_ItemDrag);
			// 
			// duration_ultraComboEditor
			// 
			this.duration_ultraComboEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.duration_ultraComboEditor.AutoSize = true;
			valueListItem1.DataValue = 1000;
			valueListItem1.DisplayText = "1000";
			valueListItem2.DataValue = 2000;
			valueListItem2.DisplayText = "2000";
			valueListItem3.DataValue = 3000;
			valueListItem3.DisplayText = "3000";
			this.duration_ultraComboEditor.Items.Add(valueListItem1);
			this.duration_ultraComboEditor.Items.Add(valueListItem2);
			this.duration_ultraComboEditor.Items.Add(valueListItem3);
			this.duration_ultraComboEditor.Location = new System.Drawing.Point(141, 250);
			this.duration_ultraComboEditor.Name = "duration_ultraComboEditor";
			this.duration_ultraComboEditor.Size = new System.Drawing.Size(91, 24);
			this.duration_ultraComboEditor.TabIndex = 4;
			// 
			// duration_ultraLabel
			// 
			this.duration_ultraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.duration_ultraLabel.Location = new System.Drawing.Point(141, 234);
			this.duration_ultraLabel.Name = "duration_ultraLabel";
			this.duration_ultraLabel.Size = new System.Drawing.Size(153, 20);
			this.duration_ultraLabel.TabIndex = 3;
			this.duration_ultraLabel.Text = "Duration (millis.):";
			// 
			// caliber_ultraComboEditor
			// 
			this.caliber_ultraComboEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.caliber_ultraComboEditor.AutoSize = true;
			this.caliber_ultraComboEditor.Location = new System.Drawing.Point(3, 250);
			this.caliber_ultraComboEditor.Name = "caliber_ultraComboEditor";
			this.caliber_ultraComboEditor.Size = new System.Drawing.Size(91, 24);
			this.caliber_ultraComboEditor.TabIndex = 2;
			// 
			// caliber_ultraLabel
			// 
			this.caliber_ultraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.caliber_ultraLabel.Location = new System.Drawing.Point(3, 234);
			this.caliber_ultraLabel.Name = "caliber_ultraLabel";
			this.caliber_ultraLabel.Size = new System.Drawing.Size(132, 20);
			this.caliber_ultraLabel.TabIndex = 1;
			this.caliber_ultraLabel.Text = "Caliber (metres):";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.insertingMessage_label);
			this.ultraTabPageControl2.Controls.Add(this.effectList_dataGridView);
			this.ultraTabPageControl2.Controls.Add(this.sort_button);
			this.ultraTabPageControl2.Controls.Add(this.filter_button);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(335, 338);
			// 
			// effectList_dataGridView
			// 
			this.effectList_dataGridView.AllowUserToAddRows = false;
			this.effectList_dataGridView.AllowUserToDeleteRows = false;
			this.effectList_dataGridView.AllowUserToResizeRows = false;
			this.effectList_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.effectList_dataGridView.AutoGenerateColumns = false;
			this.effectList_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.effectList_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.caliberDataGridViewTextBoxColumn,
			this.nameDataGridViewTextBoxColumn,
			this.EffectDescription,
			this.durationDataGridViewTextBoxColumn,
			this.visualReferenceDataGridViewTextBoxColumn,
			this.Ref,
			this.typeDataGridViewTextBoxColumn});
			this.effectList_dataGridView.DataMember = "EffectListBand";
			this.effectList_dataGridView.DataSource = this.effectList_ultraDataSource;
			this.effectList_dataGridView.Location = new System.Drawing.Point(3, 37);
			this.effectList_dataGridView.MultiSelect = false;
			this.effectList_dataGridView.Name = "effectList_dataGridView";
			this.effectList_dataGridView.ReadOnly = true;
			this.effectList_dataGridView.RowHeadersVisible = false;
			this.effectList_dataGridView.RowTemplate.Height = 22;
			this.effectList_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.effectList_dataGridView.Size = new System.Drawing.Size(333, 270);
			this.effectList_dataGridView.TabIndex = 2;
			this.effectList_dataGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.effectList_dataGridView_MouseDoubleClick);
			this.effectList_dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.effectList_dataGridView_KeyDown);
			// 
			// caliberDataGridViewTextBoxColumn
			// 
			this.caliberDataGridViewTextBoxColumn.DataPropertyName = "Caliber";
			this.caliberDataGridViewTextBoxColumn.HeaderText = "CAL";
			this.caliberDataGridViewTextBoxColumn.Name = "caliberDataGridViewTextBoxColumn";
			this.caliberDataGridViewTextBoxColumn.ReadOnly = true;
			this.caliberDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.caliberDataGridViewTextBoxColumn.Width = 52;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.HeaderText = "Type";
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			this.nameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.nameDataGridViewTextBoxColumn.Width = 56;
			// 
			// EffectDescription
			// 
			this.EffectDescription.DataPropertyName = "EffectDescription";
			this.EffectDescription.HeaderText = "Effect Description";
			this.EffectDescription.Name = "EffectDescription";
			this.EffectDescription.ReadOnly = true;
			this.EffectDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.EffectDescription.Width = 116;
			// 
			// durationDataGridViewTextBoxColumn
			// 
			this.durationDataGridViewTextBoxColumn.DataPropertyName = "Duration";
			this.durationDataGridViewTextBoxColumn.HeaderText = "DUR";
			this.durationDataGridViewTextBoxColumn.Name = "durationDataGridViewTextBoxColumn";
			this.durationDataGridViewTextBoxColumn.ReadOnly = true;
			this.durationDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.durationDataGridViewTextBoxColumn.Width = 56;
			// 
			// visualReferenceDataGridViewTextBoxColumn
			// 
			this.visualReferenceDataGridViewTextBoxColumn.DataPropertyName = "VisualReference";
			this.visualReferenceDataGridViewTextBoxColumn.HeaderText = "VisualReference";
			this.visualReferenceDataGridViewTextBoxColumn.Name = "visualReferenceDataGridViewTextBoxColumn";
			this.visualReferenceDataGridViewTextBoxColumn.ReadOnly = true;
			this.visualReferenceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.visualReferenceDataGridViewTextBoxColumn.Width = 110;
			// 
			// Ref
			// 
			this.Ref.DataPropertyName = "Ref";
			this.Ref.HeaderText = "Ref";
			this.Ref.Name = "Ref";
			this.Ref.ReadOnly = true;
			this.Ref.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.Ref.Width = 49;
			// 
			// typeDataGridViewTextBoxColumn
			// 
			this.typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
			this.typeDataGridViewTextBoxColumn.HeaderText = "Category";
			this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
			this.typeDataGridViewTextBoxColumn.ReadOnly = true;
			this.typeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.typeDataGridViewTextBoxColumn.Width = 74;
			// 
			// effectList_ultraDataSource
			// 
			ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn4.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			this.effectList_ultraDataSource.Band.Columns.AddRange(new object[] {
			ultraDataColumn1,
			ultraDataColumn2,
			ultraDataColumn3,
			ultraDataColumn4,
			ultraDataColumn5,
			ultraDataColumn6,
			ultraDataColumn7});
			this.effectList_ultraDataSource.Band.Key = "EffectListBand";
			// 
			// sort_button
			// 
			this.sort_button.Location = new System.Drawing.Point(84, 3);
			this.sort_button.Name = "sort_button";
			this.sort_button.Size = new System.Drawing.Size(75, 27);
			this.sort_button.TabIndex = 1;
			this.sort_button.Text = "Sort";
			this.sort_button.UseVisualStyleBackColor = true;
			this.sort_button.Click += new System.EventHandler(this.sort_button_Click);
			// 
			// filter_button
			// 
			this.filter_button.Location = new System.Drawing.Point(3, 3);
			this.filter_button.Name = "filter_button";
			this.filter_button.Size = new System.Drawing.Size(75, 27);
			this.filter_button.TabIndex = 0;
			this.filter_button.Text = "Filter";
			this.filter_button.UseVisualStyleBackColor = true;
			this.filter_button.Click += new System.EventHandler(this.filter_button_Click);
			// 
			// showEffectsBy_ultraLabel
			// 
			this.showEffectsBy_ultraLabel.Location = new System.Drawing.Point(12, 14);
			this.showEffectsBy_ultraLabel.Name = "showEffectsBy_ultraLabel";
			this.showEffectsBy_ultraLabel.Size = new System.Drawing.Size(100, 20);
			this.showEffectsBy_ultraLabel.TabIndex = 0;
			this.showEffectsBy_ultraLabel.Text = "Show Effects by:";
			// 
			// options_ultraOptionSet
			// 
			this.options_ultraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.options_ultraOptionSet.CheckedIndex = 0;
			this.options_ultraOptionSet.ItemAppearance = appearance1;
			valueListItem4.DataValue = "Default Item";
			valueListItem4.DisplayText = "Thumbnails";
			valueListItem5.DataValue = "ValueListItem1";
			valueListItem5.DisplayText = "Details";
			this.options_ultraOptionSet.Items.Add(valueListItem4);
			this.options_ultraOptionSet.Items.Add(valueListItem5);
			this.options_ultraOptionSet.ItemSpacingHorizontal = 15;
			this.options_ultraOptionSet.ItemSpacingVertical = 5;
			this.options_ultraOptionSet.Location = new System.Drawing.Point(112, 12);
			this.options_ultraOptionSet.Name = "options_ultraOptionSet";
			this.options_ultraOptionSet.Size = new System.Drawing.Size(205, 22);
			this.options_ultraOptionSet.TabIndex = 1;
			this.options_ultraOptionSet.Text = "Thumbnails";
			this.options_ultraOptionSet.ValueChanged += new System.EventHandler(this.options_ultraOptionSet_ValueChanged);
			// 
			// effects_ultraTabControl
			// 
			this.effects_ultraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.effects_ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.effects_ultraTabControl.Controls.Add(this.ultraTabPageControl1);
			this.effects_ultraTabControl.Controls.Add(this.ultraTabPageControl2);
			this.effects_ultraTabControl.Location = new System.Drawing.Point(12, 40);
			this.effects_ultraTabControl.Name = "effects_ultraTabControl";
			this.effects_ultraTabControl.ScrollButtons = Infragistics.Win.UltraWinTabs.TabScrollButtons.None;
			this.effects_ultraTabControl.ScrollButtonTypes = Infragistics.Win.UltraWinTabs.ScrollButtonTypes.None;
			this.effects_ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.effects_ultraTabControl.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
			this.effects_ultraTabControl.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
			this.effects_ultraTabControl.ShowToolTips = false;
			this.effects_ultraTabControl.Size = new System.Drawing.Size(335, 338);
			this.effects_ultraTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.effects_ultraTabControl.SupportThemes = false;
			this.effects_ultraTabControl.TabIndex = 2;
			ultraTab1.Key = "effectLibrary";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "tab1";
			ultraTab2.Key = "effectManager";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "tab2";
			this.effects_ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(335, 338);
			// 
			// insertingMessage_label
			// 
			this.insertingMessage_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.insertingMessage_label.AutoSize = true;
			this.insertingMessage_label.Location = new System.Drawing.Point(3, 313);
			this.insertingMessage_label.Name = "insertingMessage_label";
			this.insertingMessage_label.Size = new System.Drawing.Size(121, 15);
			this.insertingMessage_label.TabIndex = 3;
			this.insertingMessage_label.Text = "insertingMessage_label";
			// 
			// EffectsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(359, 392);
			this.Controls.Add(this.effects_ultraTabControl);
			this.Controls.Add(this.options_ultraOptionSet);
			this.Controls.Add(this.showEffectsBy_ultraLabel);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(276, 417);
			this.Name = "EffectsForm";
			this.ShowInTaskbar = false;
			this.Text = "Effects";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EffectsForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EffectsForm_FormClosing);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.duration_ultraComboEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.caliber_ultraComboEditor)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.effectList_dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.effectList_ultraDataSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.options_ultraOptionSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.effects_ultraTabControl)).EndInit();
			this.effects_ultraTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private Infragistics.Win.Misc.UltraLabel showEffectsBy_ultraLabel;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet options_ultraOptionSet;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl effects_ultraTabControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.Button sort_button;
		private System.Windows.Forms.Button filter_button;
		private System.Windows.Forms.DataGridView effectList_dataGridView;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor caliber_ultraComboEditor;
		private Infragistics.Win.Misc.UltraLabel caliber_ultraLabel;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor duration_ultraComboEditor;
		private Infragistics.Win.Misc.UltraLabel duration_ultraLabel;
		private System.Windows.Forms.ListView effectList_listView;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource effectList_ultraDataSource;
		private System.Windows.Forms.RadioButton largeIcons_radioButton;
		private System.Windows.Forms.RadioButton smallIcons_radioButton;
		private System.Windows.Forms.Label effectsViewAs_label;
		private System.Windows.Forms.DataGridViewTextBoxColumn caliberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn EffectDescription;
		private System.Windows.Forms.DataGridViewTextBoxColumn durationDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn visualReferenceDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Ref;
		private System.Windows.Forms.DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
		private System.Windows.Forms.Label insertingMessage_label;
	}
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using VSDSupport;

namespace DalroTix
{
	public partial class EffectsForm : Form
	{
		public EffectLibrary effectLibrary;
		public CreatorEffectManager effectManager;
		public List<CreatorEffectThumbnail> thumbnails;
		public MainForm mainForm;

		public CreatorFilter currentFilter;
		public CreatorSort currentSort;

		// true if listview containing the thumbnails has to be shown in small icons
		private bool smallIconsInListView;

		// list used for quick sorting the effect list
		private List<CreatorEffectDescriptor> quickSortList;

		/// <summary>
		/// InitializeComponent must run first, because the message calls below rewrite text on
		/// controls that it creates.
		/// </summary>
		public EffectsForm()
		{
			InitializeComponent();

			effectLibrary = null;
			effectManager = null;
			thumbnails = null;
			mainForm = null;
			currentFilter = new CreatorFilter();
			currentSort = new CreatorSort();
			smallIconsInListView = true;

			// setting all messages originally in English to the current language
			Utilities.SetFormMessages(this);
			Utilities.SetControlsMessages(effects_ultraTabControl.Tabs[0].TabPage.Controls);
			Utilities.SetControlsMessages(effects_ultraTabControl.Tabs[1].TabPage.Controls);
			options_ultraOptionSet.Items[0].DisplayText = Utilities.messages.getMessage("thumbnails_option");
			options_ultraOptionSet.Items[1].DisplayText = Utilities.messages.getMessage("details_option");
		}

		/// <summary>
		/// Accepts only a positive whole number, as the callers' Convert.ToInt32 takes it, so "25"
		/// passes while "2.5", "-1", "0" and "" fail.
		/// </summary>
		private bool CheckTextBox(string str)
		{
			bool wrong = false;
			if (str.Length == 0)
				wrong = true; /* empty string */
			else
			{
				int num;
				if (!int.TryParse(str, out num))
					wrong = true;	/* not a whole number, as Convert.ToInt32 takes it */
				else
				{
					if (num <= 0)
						wrong = true; /* numeric parameter has to be bigger than zero */
				}
			}
			return !wrong;
		}

		// returns an array of CreatorEffectDescriptors which represent the effects selected by the user.
		// it might be an array of one or more effect descriptors.
		public CreatorEffectDescriptor[] GetSelectedEffects()
		{
			// in case no tabs are selected
			if (effects_ultraTabControl.SelectedTab == null)
				return null;

			CreatorEffectDescriptor d;

			// selected tab is the effect manager
			if (effects_ultraTabControl.SelectedTab.Key.Equals("effectManager"))
			{
				if (effectList_dataGridView.SelectedRows.Count == 1)
				{
					DataGridViewRow row = effectList_dataGridView.SelectedRows[0];
					Shell shell = mainForm.effectLibrary.ShellLibrary.GetShell((string)row.Cells["nameDataGridViewTextBoxColumn"].Value);
					d = new CreatorEffectDescriptor();
					d.caliber = Convert.ToInt32((string)row.Cells["caliberDataGridViewTextBoxColumn"].Value);
					d.duration = Convert.ToInt32((string)row.Cells["durationDataGridViewTextBoxColumn"].Value);
					d.height = Convert.ToInt32((string)row.Cells["caliberDataGridViewTextBoxColumn"].Value);
					d.colorString = CreatorVisualReference.GetColorStringFromVisualReference((string)row.Cells["visualReferenceDataGridViewTextBoxColumn"].Value);
					d.effectName = shell.Name;
					d.effectDescription = (string)row.Cells["EffectDescription"].Value;
					d.effectRef = (string)row.Cells["Ref"].Value;

					CreatorEffectDescriptor[] descs = new CreatorEffectDescriptor[1];
					descs[0] = d;
					return descs;
				}
				return null;
			}
			// selected tab is the effect library
			else
			{
				// The combo boxes are checked again inside the loop, so any rejection aborts the
				// whole selection and no partial array is returned.
				if (effectList_listView.SelectedItems.Count > 0)
				{
					CreatorEffectDescriptor[] descs = new CreatorEffectDescriptor[effectList_listView.SelectedItems.Count];
					for (int j = 0; j < effectList_listView.SelectedItems.Count; j++)
					{
						ListViewItem item = effectList_listView.SelectedItems[j];
						// The Tag is an index into thumbnails set by UpdateEffectList, so
						// thumbnails must not be rebuilt without also rebuilding the list view.
						int i = (int)item.Tag;
						CreatorEffectThumbnail t = thumbnails[i];
						Shell shell = effectLibrary.ShellLibrary.GetShell(t.effectName);
						d = new CreatorEffectDescriptor();

						// testing if shoot caliber contains a correct expression
						if (!CheckTextBox(caliber_ultraComboEditor.Text))
						{
							MessageBox.Show(Utilities.messages.getMessage("errorOnParameterShootCaliber"), "PyroCreator 4D Message");
							return null;
						}

						// testing if shoot duration contains a correct expression
						if (!CheckTextBox(duration_ultraComboEditor.Text))
						{
							MessageBox.Show(Utilities.messages.getMessage("errorOnParameterShootDuration"), "PyroCreator 4D Message");
							return null;
						}

						d.caliber = Convert.ToInt32(caliber_ultraComboEditor.Text);
						d.duration = Convert.ToInt32(duration_ultraComboEditor.Text);
						d.height = Convert.ToInt32(caliber_ultraComboEditor.Text);
						d.colorString = shell.GetTestingColorString();
						d.effectName = t.effectName;
						d.effectDescription = shell.Description;
						d.effectRef = "";

						descs[j] = d;
					}
					return descs;
				}
				return null;
			}
		}

		// updates the current list of thumbnails, using current effect library and effect manager
		public void UpdateThumbnailsList()
		{
			// A new list replaces the old one instead of clearing it, so indexes held by stale
			// list items never point into the new list.
			thumbnails = new List<CreatorEffectThumbnail>();

			for (int j = 0; j < effectManager.EffectDescriptorCount; j++)
			{
				Shell shell = effectLibrary.ShellLibrary.GetShell(effectManager[j].effectName);
				bool found = false;
				for (int i = 0; i < thumbnails.Count; i++)
				{
					CreatorEffectThumbnail t = thumbnails[i];
					if (t.effectName.Equals(shell.Name))
					{
						if (!t.calibers.Contains(effectManager[j].caliber))
							t.calibers.Add(effectManager[j].caliber);
						if (!t.durations.Contains(effectManager[j].duration))
							t.durations.Add(effectManager[j].duration);
						found = true;
						break;
					}
				}
				if (!found)
				{
					CreatorEffectThumbnail t = new CreatorEffectThumbnail();
					t.effectName = shell.Name;
					t.calibers.Add(effectManager[j].caliber);
					t.durations.Add(effectManager[j].duration);
					thumbnails.Add(t);
				}
			}
		}

		// updates list of effects from thumbnails
		public void UpdateEffectList()
		{
			effectList_listView.SuspendLayout();

			// A new ImageList is built on every call because ImageSize depends on the small/large
			// choice; the previous one is released once replaced.
			ImageList imageList = new ImageList();
			imageList.ColorDepth = ColorDepth.Depth32Bit;
			if (smallIconsInListView)
				imageList.ImageSize = new System.Drawing.Size(64, 64);
			else
				imageList.ImageSize = new System.Drawing.Size(128, 128);

			effectList_listView.Items.Clear();
			ImageList oldImageList = effectList_listView.LargeImageList;
			effectList_listView.LargeImageList = imageList;
			if (oldImageList != null)
				oldImageList.Dispose();

			for (int i = 0; i < thumbnails.Count; i++)
			{
				Shell shell = effectLibrary.ShellLibrary.GetShell(thumbnails[i].effectName);
				imageList.Images.Add(shell.GetSnapshot());
				ListViewItem item = effectList_listView.Items.Add(shell.Name, i);
				item.Tag = i;
			}

			effectList_listView.ResumeLayout(true);
		}


		// updates the list tab and the effect manager grid
		public void RefreshEffectList()
		{
			// in case we have an effect library
			if (effectLibrary != null && effectManager != null)
			{
				// Thumbnails must be rebuilt before the list view, because the list view reads
				// them by index.
				UpdateThumbnailsList(); // update thumbnail list
				UpdateEffectList(); // update list tab from thumbnails
				UpdateEffectManager(); // update list in effect manager tab
			}
			else
			{
				effectList_listView.Items.Clear();
				effectList_ultraDataSource.Rows.Clear();
				effectList_dataGridView.Refresh();
			}
		}

		// returns -1 if smaller, 0 if equal or 1 if d1 bigger than d2
		// and sorts according to current specifications in currentSort
		private int CompareDescriptors(CreatorEffectDescriptor d1, CreatorEffectDescriptor d2)
		{
			if (currentSort.sortName)
			{
				// Culture-sensitive string comparison is used here, so name order follows the
				// current culture.
				int n = d1.effectName.CompareTo(d2.effectName);
				if (n != 0)
					return n;
			}
			if (currentSort.sortType)
			{
				Shell s1 = effectLibrary.ShellLibrary.GetShell(d1.effectName);
				Shell s2 = effectLibrary.ShellLibrary.GetShell(d2.effectName);
				if (s1.ShellType != s2.ShellType)
				{
					if (s1.ShellType < s2.ShellType)
						return -1;
					else
						return +1;
				}
			}
			if (currentSort.sortCaliber)
			{
				if (d1.caliber != d2.caliber)
				{
					if (d1.caliber < d2.caliber)
						return -1;
					else
						return +1;
				}
			}
			if (currentSort.sortDuration)
			{
				if (d1.duration != d2.duration)
				{
					if (d1.duration < d2.duration)
						return -1;
					else
						return +1;
				}
			}

			return 0;
		}

		// swaps items from quickSortList at positions index1 and index2
		private void QuickSortSwapElem(int index1, int index2)
		{
			CreatorEffectDescriptor tmp = quickSortList[index1];
			quickSortList[index1] = quickSortList[index2];
			quickSortList[index2] = tmp;
		}

		// sorts quickSortList using quicksort algorithm
		private void QuickSort(int start, int end)
		{
			if (start < end)
			{
				// j starts one past end because the do-while decrements it before the first
				// comparison.
				int i = start, j = end + 1;
				while (true)
				{
					i++;
					// This bound stops i from reading past the list when every remaining element
					// is smaller than the pivot.
					if (i < quickSortList.Count)
						if (CompareDescriptors(quickSortList[i], quickSortList[start]) < 0)
							continue;

					do {
						j--;
					} while ((j >= 0) && (CompareDescriptors(quickSortList[j], quickSortList[start]) > 0));

					if (i < j)
						QuickSortSwapElem(i, j);
					if (i >= j)
						break;
				}
				// After the loop, j is the last position holding an element not greater than the
				// pivot, so placing the pivot there splits the range.
				QuickSortSwapElem(start, j);
				QuickSort(start, j - 1);
				QuickSort(j + 1, end);
			}
		}

		// updates DataGridView in the effect manager tab representing the effect manager descriptors
		// and applying current filter and sort criteria
		private void UpdateEffectManager()
		{
			effectList_ultraDataSource.Rows.Clear();
			CreatorEffectDescriptor d;
			bool pass;

			// adding all effect descriptors to it applying the current filter
			List<CreatorEffectDescriptor> descriptors = new List<CreatorEffectDescriptor>();

			for (int i = 0; i < effectManager.EffectDescriptorCount; i++)
			{
				d = effectManager[i];
				Shell shell = effectLibrary.ShellLibrary.GetShell(d.effectName);
				if (currentFilter.applyFilter) // apply criteria for filtering the list
				{
					pass = true;
					if (currentFilter.nameFilter)
					{
						// Only the first character of the name is compared against an inclusive
						// range. With start "A" and finish "C", a name starting with "B" passes
						// and one starting with "D" does not.
						if (d.effectName.Substring(0, 1).CompareTo(currentFilter.nameFilterStart) >= 0 &&
							d.effectName.Substring(0, 1).CompareTo(currentFilter.nameFilterFinish) <= 0)
							pass = true;
						else
							pass = false;
					}
					if (!pass)
						continue;
					pass = true;
					if (currentFilter.typeFilter)
					{
						if (shell.ShellType == currentFilter.typeFilterShellCategory)
							pass = true;
						else
							pass = false;
					}
					if (!pass)
						continue;
					pass = true;
					if (currentFilter.caliberFilter)
					{
						if (d.caliber >= currentFilter.caliberFilterStart &&
							d.caliber <= currentFilter.caliberFilterFinish)
							pass = true;
						else
							pass = false;
					}
					if (!pass)
						continue;
					pass = true;
					if (currentFilter.durationFilter)
					{
						if (d.duration >= currentFilter.durationFilterStart &&
							d.duration <= currentFilter.durationFilterFinish)
							pass = true;
						else
							pass = false;
					}
					if (!pass)
						continue;
				} // end of if (currentFilter.applyFilter)...

				// effect descriptor was already accepted by filtering...
				descriptors.Add(d);
			}

			// apply sort criterion

			// sorting effects before filling the DataGridView
			if (currentSort.applySort)
			{
				// quickSortList refers to the same list as descriptors, so sorting it reorders
				// descriptors in place. For an empty list, end is -1, and start < end is false.
				quickSortList = descriptors;
				QuickSort(0, descriptors.Count - 1);
			}

			// filling the DataGridView with sorted effects
			for (int i = 0; i < descriptors.Count; i++)
			{
				d = descriptors[i];
				Shell shell = effectLibrary.ShellLibrary.GetShell(d.effectName);

				Infragistics.Win.UltraWinDataSource.UltraDataRow row = effectList_ultraDataSource.Rows.Add();
				// The descriptor is kept on the row so the original object can be reached from the
				// grid.
				row.Tag = d;

				row["Name"] = d.effectName;
				row["Type"] = shell.ShellType == SHELL_TYPE.AERIAL ? "Aerial" : "Ground";
				row["Caliber"] = d.caliber.ToString();
				row["Duration"] = d.duration.ToString();
				// The format "shoot(name*colors*0*height)" is read back by
				// GetColorStringFromVisualReference when a row is fired, added or selected.
				row["VisualReference"] = "shoot(" + d.effectName + "*" + d.colorString + "*0*" + d.height.ToString() + ")";
				row["EffectDescription"] = d.effectDescription;
				row["Ref"] = d.effectRef;
			}

			// refreshing grid to update it with the effects already added
			effectList_dataGridView.Refresh();
		}

		private void options_ultraOptionSet_ValueChanged(object sender, EventArgs e)
		{
			// Option 0 maps to tab 0 (thumbnails) and option 1 to tab 1 (details); the order of
			// the option items and the tabs must stay aligned.
			if (options_ultraOptionSet.CheckedIndex == 0) // effects as thumbnails
				effects_ultraTabControl.SelectedTab = effects_ultraTabControl.Tabs[0];
			else // effects as a list
				effects_ultraTabControl.SelectedTab = effects_ultraTabControl.Tabs[1];
		}

		private void EffectsForm_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void effectList_listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (effectList_listView.SelectedItems.Count == 1)
			{
				int i = (int)effectList_listView.SelectedItems[0].Tag;
				CreatorEffectThumbnail t = thumbnails[i];
				caliber_ultraComboEditor.Items.Clear();
				for (int j = 0; j < t.calibers.Count; j++)
					caliber_ultraComboEditor.Items.Add(t.calibers[j], t.calibers[j].ToString());
				// Selecting Count - 1 preselects the last caliber collected for this shell.
				caliber_ultraComboEditor.SelectedIndex = t.calibers.Count - 1;
				duration_ultraComboEditor.Items.Clear();
				for (int j = 0; j < t.durations.Count; j++)
					duration_ultraComboEditor.Items.Add(t.durations[j], t.durations[j].ToString());
				duration_ultraComboEditor.SelectedIndex = t.durations.Count - 1;
			}
			else
			{
				// The index is reset before clearing so no stale value remains in the editor text.
				caliber_ultraComboEditor.SelectedIndex = -1;
				caliber_ultraComboEditor.Items.Clear();
				duration_ultraComboEditor.SelectedIndex = -1;
				duration_ultraComboEditor.Items.Clear();
			}
		}

		private void EffectsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only the user's close is turned into a hide; the application's exit, a shutdown or
			// the main window closing close the form.
			if (e.CloseReason != CloseReason.UserClosing)
				return;
			// The user's close only hides the form and flips the main menu check, so the same
			// instance and its filter and sort settings survive reopening.
			mainForm.effectsLibraryWindowToolStripMenuItem.Checked = !(mainForm.effectsLibraryWindowToolStripMenuItem.Checked);
			this.Hide();
			e.Cancel = true;
		}

		/// <summary>
		/// The caliber and duration values are checked before the drag starts; if either is
		/// rejected, no drag begins.
		/// </summary>
		private void effectList_listView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			ListViewItem item = e.Item as ListViewItem;
			int i = (int)item.Tag;
			// we get from the tag the number of the thumbnail being dragged to get the params
			CreatorEffectThumbnail t = thumbnails[i];
			Shell shell = effectLibrary.ShellLibrary.GetShell(t.effectName);
			CreatorEffectDescriptor d = new CreatorEffectDescriptor();
			// testing if shoot caliber contains a correct expression
			if (!CheckTextBox(caliber_ultraComboEditor.Text))
			{
				MessageBox.Show(Utilities.messages.getMessage("errorOnParameterShootCaliber"), "PyroCreator 4D Message");
				return;
			}

			// testing if shoot duration contains a correct expression
			if (!CheckTextBox(duration_ultraComboEditor.Text))
			{
				MessageBox.Show(Utilities.messages.getMessage("errorOnParameterShootDuration"), "PyroCreator 4D Message");
				return;
			}

			d.caliber = Convert.ToInt32(caliber_ultraComboEditor.Text);
			d.duration = Convert.ToInt32(duration_ultraComboEditor.Text);
			d.height = Convert.ToInt32(caliber_ultraComboEditor.Text);
			d.colorString = shell.GetTestingColorString();
			d.effectName = t.effectName;
			d.effectDescription = shell.Description;
			d.effectRef = "";
			// Link is the effect that DragEnter accepts.
			effectList_listView.DoDragDrop(d, DragDropEffects.Link);
		}


		/// <summary>
		/// Existing range values are put into the dialog only when their filter is enabled. On OK,
		/// every field is read back, including those for disabled filters.
		/// </summary>
		private void filter_button_Click(object sender, EventArgs e)
		{
			FilterForm f = new FilterForm();

			f.applyFilter_checkBox.Checked = currentFilter.applyFilter;

			f.fieldName_ultraCheckEditor.Checked = currentFilter.nameFilter;
			if (currentFilter.nameFilter)
			{
				f.nameFrom_comboBox.Text = currentFilter.nameFilterStart;
				f.nameTo_comboBox.Text = currentFilter.nameFilterFinish;
			}

			f.fieldType_ultraCheckEditor.Checked = currentFilter.typeFilter;
			if (currentFilter.typeFilter)
			{
				f.type_comboBox.Text = currentFilter.typeFilterShellCategory == SHELL_TYPE.AERIAL ? "Aerial" : "Ground";
			}

			f.fieldCaliber_ultraCheckEditor.Checked = currentFilter.caliberFilter;
			if (currentFilter.caliberFilter)
			{
				f.caliberFrom_textBox.Text = currentFilter.caliberFilterStart.ToString();
				f.caliberTo_textBox.Text = currentFilter.caliberFilterFinish.ToString();
			}

			f.fieldDuration_ultraCheckEditor.Checked = currentFilter.durationFilter;
			if (currentFilter.durationFilter)
			{
				f.durationFrom_textBox.Text = currentFilter.durationFilterStart.ToString();
				f.durationTo_textBox.Text = currentFilter.durationFilterFinish.ToString();
			}

			DialogResult r = f.ShowDialog();

			if (r == System.Windows.Forms.DialogResult.OK)
			{
				// update data with params set in the filter dialog box
				currentFilter.applyFilter = f.applyFilter_checkBox.Checked;
				currentFilter.nameFilter = f.fieldName_ultraCheckEditor.Checked;
				currentFilter.nameFilterStart = f.nameFrom_comboBox.Text;
				currentFilter.nameFilterFinish = f.nameTo_comboBox.Text;
				currentFilter.typeFilter = f.fieldType_ultraCheckEditor.Checked;
				// Any text other than "Ground" is treated as aerial.
				currentFilter.typeFilterShellCategory = f.type_comboBox.Text.Equals("Ground") ? SHELL_TYPE.GROUND : SHELL_TYPE.AERIAL;
				currentFilter.caliberFilter = f.fieldCaliber_ultraCheckEditor.Checked;
				currentFilter.caliberFilterStart = General.ToInt32(f.caliberFrom_textBox.Text);
				currentFilter.caliberFilterFinish = General.ToInt32(f.caliberTo_textBox.Text);
				currentFilter.durationFilter = f.fieldDuration_ultraCheckEditor.Checked;
				currentFilter.durationFilterStart = General.ToInt32(f.durationFrom_textBox.Text);
				currentFilter.durationFilterFinish = General.ToInt32(f.durationTo_textBox.Text);

				// Only the grid is refreshed, because filtering does not affect the thumbnails.
				UpdateEffectManager(); // update the effect manager tab after the filter was configured
			}

		}



		private void sort_button_Click(object sender, EventArgs e)
		{
			SortForm f = new SortForm();

			f.applySort_checkBox.Checked = currentSort.applySort;
			f.fieldName_checkBox.Checked = currentSort.sortName;
			f.fieldType_checkBox.Checked = currentSort.sortType;
			f.fieldCaliber_checkBox.Checked = currentSort.sortCaliber;
			f.fieldDuration_checkBox.Checked = currentSort.sortDuration;

			DialogResult r = f.ShowDialog();

			if (r == System.Windows.Forms.DialogResult.OK)
			{
				// update data with params set in the sort dialog box
				currentSort.applySort = f.applySort_checkBox.Checked;
				currentSort.sortName = f.fieldName_checkBox.Checked;
				currentSort.sortType = f.fieldType_checkBox.Checked;
				currentSort.sortCaliber = f.fieldCaliber_checkBox.Checked;
				currentSort.sortDuration = f.fieldDuration_checkBox.Checked;

				UpdateEffectManager(); // update the effect manager tab after the sort was configured
			}
		}

		private void effectList_dataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			// Pressing E on a single selected row hands the row's effect to the main form, as if
			// it had been dragged.
			if (e.KeyCode == Keys.E)
				if (effectList_dataGridView.SelectedRows.Count == 1)
				{
					DataGridViewRow row = effectList_dataGridView.SelectedRows[0];
					Shell shell = mainForm.effectLibrary.ShellLibrary.GetShell((string)row.Cells["nameDataGridViewTextBoxColumn"].Value);

					CreatorEffectDescriptor d = new CreatorEffectDescriptor();
					d.caliber = Convert.ToInt32((string)row.Cells["caliberDataGridViewTextBoxColumn"].Value);
					d.duration = Convert.ToInt32((string)row.Cells["durationDataGridViewTextBoxColumn"].Value);
					d.height = Convert.ToInt32((string)row.Cells["caliberDataGridViewTextBoxColumn"].Value);
					d.colorString = CreatorVisualReference.GetColorStringFromVisualReference((string)row.Cells["visualReferenceDataGridViewTextBoxColumn"].Value);
					d.effectName = shell.Name;
					d.effectDescription = (string)row.Cells["EffectDescription"].Value;
					d.effectRef = (string)row.Cells["Ref"].Value;
					mainForm.DragAndDropEffect(d);
				}
		}

		/// <summary>
		/// Both radio buttons raise CheckedChanged when the choice switches, and each handler sets
		/// the same resulting value, so the list ends up in the chosen size.
		/// </summary>
		private void smallIcons_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (smallIcons_radioButton.Checked)
			{
				smallIconsInListView = true;
				if (effectLibrary != null && effectManager != null)
					UpdateEffectList();
			}
			else
			{
				smallIconsInListView = false;
				if (effectLibrary != null && effectManager != null)
					UpdateEffectList();
			}
		}

		private void largeIcons_radioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (largeIcons_radioButton.Checked)
			{
				smallIconsInListView = false;
				if (effectLibrary != null && effectManager != null)
					UpdateEffectList();
			}
			else
			{
				smallIconsInListView = true;
				if (effectLibrary != null && effectManager != null)
					UpdateEffectList();
			}
		}

		/// <summary>
		/// Only drags that offer exactly Link are accepted, matching the drag started in ItemDrag.
		/// </summary>
		private void effectList_listView_DragEnter(object sender, DragEventArgs e)
		{
			if (e.AllowedEffect == DragDropEffects.Link)
				e.Effect = e.AllowedEffect;
		}

		private void effectList_listView_DragDrop(object sender, DragEventArgs e)
		{
		}

		private void effectList_listView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// setting an effect described by the thumbnail double-clicked
			if (effectList_listView.SelectedItems.Count == 1)
			{
				ListViewItem item = effectList_listView.SelectedItems[0];
				string name = item.Text;
				Shell shell = mainForm.effectLibrary.ShellLibrary.GetShell(name);

				// testing if shoot caliber contains a correct expression
				if (!CheckTextBox(caliber_ultraComboEditor.Text))
				{
					MessageBox.Show(Utilities.messages.getMessage("errorOnParameterShootCaliber"), "PyroCreator 4D Message");
					return;
				}

				// testing if shoot duration contains a correct expression
				if (!CheckTextBox(duration_ultraComboEditor.Text))
				{
					MessageBox.Show(Utilities.messages.getMessage("errorOnParameterShootDuration"), "PyroCreator 4D Message");
					return;
				}

				// The effect is fired with the typed caliber and duration. The last two arguments
				// are passed as 0 and 90.
				mainForm.ShootEffect(name, Convert.ToInt32(caliber_ultraComboEditor.Text), Convert.ToInt32(caliber_ultraComboEditor.Text), Convert.ToInt32(duration_ultraComboEditor.Text), shell.GetColorString().ToArray(), 0f, 90);

			} // end of if (effectList_listView.SelectedItems.Count == 1)...
		}

		/// <summary>
		/// Fires the selected row's effect using the caliber, duration and colours stored in that
		/// row, not the thumbnail combo boxes.
		/// </summary>
		private void effectList_dataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (effectList_dataGridView.SelectedRows.Count != 1)
				return;

			DataGridViewRow row = effectList_dataGridView.SelectedRows[0];
			Shell shell = mainForm.effectLibrary.ShellLibrary.GetShell((string)row.Cells["nameDataGridViewTextBoxColumn"].Value);
			
			float caliber = Convert.ToInt32((string)row.Cells["caliberDataGridViewTextBoxColumn"].Value);
			float height = Convert.ToInt32((string)row.Cells["caliberDataGridViewTextBoxColumn"].Value);
			int duration = Convert.ToInt32((string)row.Cells["durationDataGridViewTextBoxColumn"].Value);
			int[] colors = Utilities.GetColorArrayFromColorString(CreatorVisualReference.GetColorStringFromVisualReference((string)row.Cells["visualReferenceDataGridViewTextBoxColumn"].Value));

			mainForm.ShootEffect(shell.Name, caliber, height, duration, colors, 0f, 90);
		}

	}
}

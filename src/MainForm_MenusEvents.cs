/*
 * Handles the main window's menu and toolbar commands: importing and exporting site models,
 * scripts and whole projects, undo and redo, showing tool windows and toolbars, video and
 * player-file creation, the project wizard, and saving and restoring window and toolbar layouts.
 * Handlers that change the project mostly keep one order: set preventTimerNesting, stop the timer
 * while the project is rewritten, push an undo item where one applies, then rebuild snapshots,
 * cues, player sites and hierarchy trees and set projectModified. Model and script undo items are
 * applied by swapping state with the project, so one item serves both Undo and Redo. Layouts
 * travel between the live controls and a VisualLayout through fixed string keys, and capture and
 * restore must use the same keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VSDSupport;
using VSDSupport.VisualCreator;

namespace DalroTix
{
	public partial class MainForm : Form
	{
		#region File Menu Handlers
		/// <summary>
		/// Merges sites from a chosen file into the current project. A .zip file is unpacked as a
		/// whole project into a chosen directory, and every one of its models is cloned into the
		/// environment. Any other file is read as a model collection: a snapshot is drawn for each
		/// model, and the user picks which ones to add. preventTimerNesting stays true for the
		/// whole handler and is cleared on each normal exit, including the early return when the
		/// file holds no models.
		/// </summary>
		private void importPOSFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
            this.preventTimerNesting = true;
            
			String filename = Utilities.SelectExistingFilename("", Utilities.creatorPOSFilter + "|" + Utilities.creatorZIPFilter);
			// An empty filename, or a path that does not exist on disk, skips all work and only
			// clears the flag at the end.
			if (filename.Length > 0 && System.IO.File.Exists(filename))
			{
                // The extension test is case-insensitive, so a name ending in ".ZIP" also takes
                // the project path.
                if (filename.ToLower().EndsWith(".zip"))
                {
                    String directory = Utilities.SelectDirectory("", Utilities.messages.getMessage("selectDirectoryForZIPFile"));
                    if (directory.Length > 0)
                    {
                        // The timer is stopped before the environment changes and is restarted
                        // only after every dependent view has been rebuilt.
                        this.timer.Enabled = false;
                        // The returned path is the unpacked project file. It is loaded into a
                        // throwaway project only so its models can be read.
                        String projectFilename = ZIPManager.ImportCreatorProject(filename, directory);
                        VisualCreatorProject tmpProject = new VisualCreatorProject();
                        tmpProject.Load(projectFilename);
                        // Each model is cloned before it is added, so the current environment
                        // shares no model objects with the temporary project.
                        for (Int32 i = 0; i < tmpProject.Environment.ModelCount; i++)
                            this.project.Environment.AddModel(tmpProject.Environment.Models[i].CloneModel());
                        // This is the same refresh sequence that follows the other import path
                        // below. Snapshots are rebuilt first, then cues, player sites, environment
                        // normalization and hierarchy trees.
                        this.modelsSnapshots = this.UpdateModelsSnapshots(this.project);
                        this.UpdateCues(false);
                        this.UpdatePlayerSites();
                        this.showPlayer.NormalizeEnvironments(this.project);
                        this.showPlayer.UpdateHierarchyTrees(this.project);
                        this.projectModified = true;
                        this.timer.Enabled = true;
                    }
                }
                else
                {
				    VisualModelCollection models = new VisualModelCollection();
                    models.ImportModels(filename);
                    // A collection with fewer than one model leaves nothing to choose from. The
                    // flag is cleared here because the return skips the reset at the end of the
                    // handler.
                    if (models.ModelCount < 1)
                    {
                        MessageBox.Show(Utilities.messages.getMessage("noSitesToImport"));
                        this.preventTimerNesting = false;
                        return;
                    }

                    VisualModel model;
				    ModelImportExportForm modelSelection;
                    // There is one bitmap per model, indexed like models.Models, so the dialog can
                    // show a preview for each list entry.
                    Bitmap[] snapshots = new Bitmap[models.ModelCount];
				    for (Int32 i = 0; i < models.ModelCount; i++)
				    {
					    model = models.Models[i];
                        // A new SnapshotManager is created and deinitialized for every model, and
                        // each renders a 256 by 256 image from that model's stage, sky and terrain
                        // files. Three models therefore mean three create and deinitialize cycles.
                        SnapshotManager sm = new SnapshotManager(Application.StartupPath + "\\Resources\\Particles\\ParticleLibrary.lib", this.effectLibrary, 256, 256);
                        snapshots[i] = sm.CreateBitmapFromSite(model.StageFilename, model.SkyFilename, model.TerrainFilename);
                        sm.Deinitialize();
				    }
				    modelSelection = new ModelImportExportForm();
                    modelSelection.snapshots = snapshots;
				    modelSelection.Text = Utilities.messages.getMessage("modelImporter");
				    modelSelection.modelList_checkedListBox.Items.Clear();
				    // Every entry starts checked, so pressing OK without changing anything imports
				    // all models.
				    for (Int32 i = 0; i < models.ModelCount; i++)
					    modelSelection.modelList_checkedListBox.Items.Add(models.Models[i].Name, true);
				    if (modelSelection.ShowDialog() == DialogResult.OK)
				    {
					    String[] selection = modelSelection.GetSelectedItems();
					    // A null selection imports nothing and leaves both the project and the
					    // undo stack untouched.
					    if (selection != null)
					    {
                            this.timer.Enabled = false;
                            // The undo item holds a clone of the environment's models taken before
                            // any model is added. Its true flag makes undo rebuild snapshots, the
                            // model list and cues.
                            this.urStack.InsertItem(new CreatorURItemModels(this.project.Environment.CloneModelCollection(), true));
						    for (Int32 i = 0; i < selection.Length; i++)
						    {
							    // Selected items are model names, and each one looks up its model
							    // by name in the imported collection.
							    model = models.Models[selection[i]];
							    // The name is replaced by one that is unique in the current
							    // environment before the model is added. This prevents a collision
							    // when an imported site has the same name as an existing one.
							    model.Name = this.project.Environment.GetUniqueModelName(selection[i]);
                                model.RebuildHierarchyTreeFromStageFilename();
							    this.project.Environment.AddModel(model);
						    }
						    this.modelsSnapshots = this.UpdateModelsSnapshots(this.project);
                            this.UpdateCues(false);
                            this.UpdatePlayerSites();
                            this.showPlayer.NormalizeEnvironments(this.project);
                            this.showPlayer.UpdateHierarchyTrees(this.project);
                            this.projectModified = true;
                            this.timer.Enabled = true;
					    }
				    }
                }
			}
            this.preventTimerNesting = false;
		}

		/// <summary>
		/// Writes models chosen from the current environment to a new file. The dialog previews
		/// them with the cached modelsSnapshots instead of rendering new images. Those snapshots
		/// are only as current as the last UpdateModelsSnapshots call.
		/// </summary>
		private void exportPOSFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ModelImportExportForm modelSelection = new ModelImportExportForm();
            modelSelection.snapshots = this.modelsSnapshots;
			modelSelection.Text = Utilities.messages.getMessage("modelExporter");
			modelSelection.modelList_checkedListBox.Items.Clear();
			for (Int32 i = 0; i < this.project.Environment.ModelCount; i++)
				modelSelection.modelList_checkedListBox.Items.Add(this.project.Environment.Models[i].Name, true);
			if (modelSelection.ShowDialog() == DialogResult.OK)
			{
				String[] selection = modelSelection.GetSelectedItems();
				// A null selection shows the noModelsToExport message and does not ask for a
				// filename.
				if (selection != null)
				{
					String filename = Utilities.SelectNewFilename("", Utilities.creatorPOSFilter);
					// Only the selected model names are passed to ExportModels. An empty filename
					// writes nothing.
					if (filename.Length > 0)
						this.project.Environment.ExportModels(filename, selection);
				}
                else
                    MessageBox.Show(Utilities.messages.getMessage("noModelsToExport"));
			}
		}

		/// <summary>
		/// Imports a script file into the project. The script is first cloned onto the undo stack,
		/// so undo can swap it back. After the import, scriptIsChanged is set and the waveform, cue
		/// and storyboard back buffers are rebuilt before the waveform panels are refreshed.
		/// </summary>
		private void importVSDScriptToolStripMenuItem_Click(object sender, EventArgs e)
		{
            this.preventTimerNesting = true;

			String filename = Utilities.SelectExistingFilename("", Utilities.creatorSCXFilter);
			if (filename.Length > 0 && System.IO.File.Exists(filename))
			{
                this.urStack.InsertItem(new CreatorURItemScript(this.project.Script.CloneScript()));
                ScriptUtilities.ImportVSDScriptIntoProject(this.project, filename);
                this.scriptIsChanged = true;
                this.UpdateWaveformBackBuffer();
                this.UpdateCuesBackBuffer();
                this.UpdateStoryboardBackBuffer();
                this.RefreshWaveformPanels();
                this.projectModified = true;
			}

            this.preventTimerNesting = false;
		}

		/// <summary>
		/// Writes the project's script to a new file and confirms with the conversionCompleted
		/// message. An empty filename does nothing.
		/// </summary>
		private void exportVSDScriptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			String filename = Utilities.SelectNewFilename("", Utilities.creatorSCXFilter);
			if (filename.Length > 0)
            {
                ScriptUtilities.ExportVSDScriptFromProject(this.project, filename);
                MessageBox.Show(Utilities.messages.getMessage("conversionCompleted"));
            }
		}
		#endregion

		#region Edit Menu Handlers
        /// <summary>
        /// Applies an undo or redo item by swapping its stored state with the project's: the state
        /// is restored and the item keeps the state it replaced, so the same item serves both
        /// Undo and Redo.
        /// </summary>
        private void DoUndoRedoOperation(CreatorURItem item)
        {
            switch (item.Type)
            {
                case CreatorURItemType.Models:
                    {
                        this.timer.Enabled = false;

                        // The current models are cloned before the item's models are copied in,
                        // and that clone is then copied into the item. Reversing the order would
                        // lose the replaced state. For example, with project A and item B, the
                        // result is project B and item A, so the following Redo returns A.
                        CreatorURItemModels urModels = (CreatorURItemModels)item;
                        VisualModelCollection currentModels = this.project.Environment.CloneModelCollection();
                        this.project.Environment.CopyModelCollection(urModels.Models);
                        urModels.Models.CopyModelCollection(currentModels);
                        // Snapshots, the model list and cues are refreshed only when the item was
                        // created with this flag set. The model import above sets it to true.
                        if (urModels.NeedToRefreshSnapshots)
                        {
                            this.modelsSnapshots = this.UpdateModelsSnapshots(this.project);
                            this.modelListForm.RefreshModelList();
                            this.UpdateCues(false);
                        }

                        this.timer.Enabled = true;
                    }
                    break;
                case CreatorURItemType.Positions:
                    {
                        // Positions are copied into the model found by name, not swapped, so the
                        // item keeps its stored positions after it is applied. If no model has
                        // that name, nothing changes.
                        CreatorURItemPositions urPositions = (CreatorURItemPositions)item;
                        VisualModel model = this.project.Environment.Models[urPositions.ModelName];
						if (model != null)
						{
							model.PositionCollection.CopyPositionCollection(urPositions.Positions);
							Int32 site = this.showPlayer.GetCurrentSite();
							// The player is updated only when its current site is a valid index
							// into the models. Site 2 with 3 models qualifies; a negative site, or
							// site 3 with 3 models, is skipped.
							if (site >= 0 && site < this.project.Environment.ModelCount)
								this.showPlayer.UpdatePositions(this.project, this.showPlayer.GetCurrentSite());
						}
                    }
                    break;
                case CreatorURItemType.Script:
                    {
                        CreatorURItemScript urScript = (CreatorURItemScript)item;
                        // This is the same swap order as for models: clone the current script,
                        // copy the stored one in, then copy the clone into the item. The rebuild
                        // of the back buffers and panels matches the script import.
                        VisualScript currentScript = this.project.Script.CloneScript();
                        this.project.Script.CopyScript(urScript.Script);
                        urScript.Script.CopyScript(currentScript);
                        this.scriptIsChanged = true;
                        this.UpdateWaveformBackBuffer();
                        this.UpdateCuesBackBuffer();
                        this.UpdateStoryboardBackBuffer();
                        this.RefreshWaveformPanels();
                    }
                    break;
            }
        }

		private void undoToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // A null item means there is nothing to apply, and the project is left as it is.
            CreatorURItem item = this.urStack.Undo();
            if (item != null)
                this.DoUndoRedoOperation(item);
		}

		private void redoToolStripMenuItem_Click(object sender, EventArgs e)
		{
            CreatorURItem item = this.urStack.Redo();
            if (item != null)
                this.DoUndoRedoOperation(item);
		}

		#endregion

		#region Window Menu Handlers
        /// <summary>
        /// Toolbar buttons call the Window menu handlers directly, so a button and its menu item
        /// act the same way.
        /// </summary>
        private void bringCueEffectsFormToFront_toolStripButton_Click(object sender, EventArgs e)
        {
            this.cueEffectsWindowToolStripMenuItem_Click(sender, e);
        }

		private void bringEffectsFormToFront_toolStripButton_Click(object sender, EventArgs e)
		{
            this.effectsLibraryWindowToolStripMenuItem_Click(sender, e);
		}

		private void bringModelListFormToFront_toolStripButton_Click(object sender, EventArgs e)
		{
            this.modelListWindowToolStripMenuItem_Click(sender, e);
		}

        /// <summary>
        /// The menu item's check state drives the result: it is flipped first and the toolbar's
        /// visibility is then copied from it. The item and its toolbar stay in step only if they
        /// matched before the call, which is why RestoreLayout sets both together.
        /// </summary>
        private void ToggleToolbarVisibility(ToolStripMenuItem menuItem, ToolStrip toolStrip)
        {
            menuItem.Checked = !menuItem.Checked;
            toolStrip.Visible = menuItem.Checked;
        }

        private void mediaControlToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ToggleToolbarVisibility(this.mediaControlToolsToolStripMenuItem, this.mediaControlTools_toolStrip);
        }

        private void windowControlToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ToggleToolbarVisibility(this.windowControlToolsToolStripMenuItem, this.windowControlTools_toolStrip);
        }

        private void generalToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ToggleToolbarVisibility(this.generalToolsToolStripMenuItem, this.generalTools_toolStrip);
        }

        private void cameraToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ToggleToolbarVisibility(this.cameraToolsToolStripMenuItem, this.cameraTools_toolStrip);
        }

        private void positionToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ToggleToolbarVisibility(this.positionToolsToolStripMenuItem, this.positionTools_toolStrip);
        }

        private void sceneCutToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ToggleToolbarVisibility(this.sceneCutToolsToolStripMenuItem, this.sceneCutTools_toolStrip);
        }

        private void modelToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ToggleToolbarVisibility(this.modelToolsToolStripMenuItem, this.modelTools_toolStrip);
        }

        private void toolbar_contextMenuStrip_Click(object sender, EventArgs e)
        {
            // Each toolbar context-menu item carries a two-element object array in Tag: the View
            // menu item at index 0 and the toolbar at index 1.
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            Object[] args = (Object[])menuItem.Tag;
            ToolStripMenuItem menuItemToggle = (ToolStripMenuItem)args[0];
            ToolStrip toolStrip = (ToolStrip)args[1];
            this.ToggleToolbarVisibility(menuItemToggle, toolStrip);
        }
		#endregion

		#region Tools Menu Handlers
		/// <summary>
		/// Replaces the current project with one unpacked from a zip. A false result from
		/// ClearProject stops the import before the timer is touched. projectFilename takes the
		/// import result even when that result is empty. Only a non-empty path resets the project,
		/// adds the path to the MRU list and loads it, while the window title is refreshed in both
		/// cases.
		/// </summary>
		private void importProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
            this.preventTimerNesting = true;

			String filename = Utilities.SelectExistingFilename("", Utilities.creatorZIPFilter);
			if (filename.Length > 0)
			{
                String directory = Utilities.SelectDirectory("", Utilities.messages.getMessage("selectDirectoryForZIPFile"));
                if (directory.Length > 0)
                    if (this.ClearProject())
                    {
                        this.timer.Enabled = false;
                        this.projectFilename = ZIPManager.ImportCreatorProject(filename, directory);
                        if (this.projectFilename.Length > 0)
                        {
                            this.ResetProject();
                            this.mru.AddItem(this.projectFilename);
                            this.UpdateMRU();
                            this.LoadProject(this.projectFilename);
                        }
                        this.UpdateWindowTitle();
                        this.timer.Enabled = true;
                    }
			}

            this.preventTimerNesting = false;
		}

		/// <summary>
		/// Packs the current project, together with its file path, into the zip file the user
		/// chooses.
		/// </summary>
		private void exportProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			String filename = Utilities.SelectNewFilename("", Utilities.creatorZIPFilter);
			if (filename.Length > 0)
                ZIPManager.ExportCreatorProject(filename, this.project, this.projectFilename);
		}

		/// <summary>
		/// The dialog is prefilled with 640 by 480 at 30 frames per second and is given the live
		/// project. The timer stays off until the modal dialog closes and is disposed.
		/// </summary>
		private void createVideoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.timer.Enabled = false; //We need to stop the game time at this point and allow noninterruptable rendering
			CreateVideoForm createVideoForm = new CreateVideoForm();
			createVideoForm.frameWidth_textBox.Text = "640";
			createVideoForm.frameHeight_textBox.Text = "480";
			createVideoForm.frameRate_comboBox.Text = "30";
			createVideoForm.project = this.project;
			createVideoForm.ShowDialog();
			createVideoForm.Dispose();
			this.timer.Enabled = true;
		}

		private void createPlayerFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			String filename = Utilities.SelectNewFilename("", Utilities.creatorVFXFilter);
			if (filename.Length > 0)
			{
                // The progress form is shown and repainted twice, with DoEvents and a 100 ms pause
                // in between. This gets it drawn on screen before the conversion runs on this same
                // thread. The form is closed once the package has been written.
                MessageForm mform = Utilities.CreateAsyncMessageForm(Utilities.messages.getMessage("creatingPlayerFile"));
                mform.Show();
                mform.Refresh();
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                mform.Refresh();
                System.Windows.Forms.Application.DoEvents();
                
                // The package is built from the project and the particle library in the
                // application's Resources folder, then written to the chosen file.
                VisualPlayerPackage package = new VisualPlayerPackage();
                package.ConvertProjectToPackage(this.project,
                    System.Windows.Forms.Application.StartupPath + "\\Resources\\Particles\\ParticleLibrary.lib",
                    filename);

                mform.Close();
			}
		}
		#endregion

		#region Layout Persistence Routines
        /// <summary>
        /// Applies visibility, maximized state, position and size, in that order. Only the
        /// secondary windows are given this form as Owner and then shown; the main window is
        /// skipped because it would be its own owner.
        /// </summary>
        private void RestoreWindowLayout(Form window, VisualWindowLayout layout)
        {
            window.Visible = layout.Visible;
            window.WindowState = layout.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
            window.Location = new Point(layout.X, layout.Y);
            window.Size = new Size(layout.Width, layout.Height);
            if (window.Visible && window != this)
            {
                window.Owner = this;
                window.Show();
            }
        }

        /// <summary>
        /// Adding the toolbar to a panel's Controls moves it out of the panel that held it before,
        /// since a control has a single parent. An unrecognised DockPosition leaves it where it is.
        /// Location is set after the move, so the coordinates apply within the new panel.
        /// </summary>
        private void RestoreToolbarLayout(ToolStrip toolbar, VisualToolbarLayout layout)
        {
            switch (layout.DockPosition)
            {
                case VisualToolbarDockPosition.Bottom:
                    this.main_toolStripContainer.BottomToolStripPanel.Controls.Add(toolbar);
                    break;
                case VisualToolbarDockPosition.Left:
                    this.main_toolStripContainer.LeftToolStripPanel.Controls.Add(toolbar);
                    break;
                case VisualToolbarDockPosition.Right:
                    this.main_toolStripContainer.RightToolStripPanel.Controls.Add(toolbar);
                    break;
                case VisualToolbarDockPosition.Top:
                    this.main_toolStripContainer.TopToolStripPanel.Controls.Add(toolbar);
                    break;
            }
            toolbar.Location = new Point(layout.X, layout.Y);
            toolbar.Size = new Size(layout.Width, layout.Height);
            toolbar.Visible = layout.Visible;
        }

        private void CaptureWindowLayout(Form window, VisualWindowLayout layout)
        {
            layout.X = window.Location.X;
            layout.Y = window.Location.Y;
            layout.Width = window.Size.Width;
            layout.Height = window.Size.Height;
            layout.Visible = window.Visible;
            layout.Maximized = window.WindowState == FormWindowState.Maximized;
        }

        /// <summary>
        /// Left and Top are relative to the panel holding the toolbar, which matches how
        /// RestoreToolbarLayout applies them. DockPosition comes from whichever panel contains the
        /// toolbar. If no panel contains it, the layout keeps its previous DockPosition.
        /// </summary>
        private void CaptureToolbarLayout(ToolStrip toolbar, VisualToolbarLayout layout)
        {
            layout.X = toolbar.Left;
            layout.Y = toolbar.Top;
            layout.Width = toolbar.Width;
            layout.Height = toolbar.Height;
            layout.Visible = toolbar.Visible;
            if (this.main_toolStripContainer.TopToolStripPanel.Controls.Contains(toolbar))
                layout.DockPosition = VisualToolbarDockPosition.Top;
            if (this.main_toolStripContainer.LeftToolStripPanel.Controls.Contains(toolbar))
                layout.DockPosition = VisualToolbarDockPosition.Left;
            if (this.main_toolStripContainer.BottomToolStripPanel.Controls.Contains(toolbar))
                layout.DockPosition = VisualToolbarDockPosition.Bottom;
            if (this.main_toolStripContainer.RightToolStripPanel.Controls.Contains(toolbar))
                layout.DockPosition = VisualToolbarDockPosition.Right;
        }

        /// <summary>
        /// Puts the windows and toolbars back from a layout, reading four window entries and eight
        /// toolbar entries. The keys are the same strings CaptureLayout writes, so a layout saved
        /// by one method is read by the other.
        /// </summary>
        private void RestoreLayout(VisualLayout layout)
        {
            this.SuspendLayout();

            VisualWindowLayout windowLayout;
            windowLayout = layout.WindowLayouts["mainWindowLayout"];
            this.RestoreWindowLayout(this, windowLayout);
            windowLayout = layout.WindowLayouts["cueEffectWindowLayout"];
            this.RestoreWindowLayout(this.cueEffectsForm, windowLayout);
            windowLayout = layout.WindowLayouts["effectsWindowLayout"];
            this.RestoreWindowLayout(this.effectsForm, windowLayout);
            windowLayout = layout.WindowLayouts["modelListWindowLayout"];
            this.RestoreWindowLayout(this.modelListForm, windowLayout);

            // All four panels are emptied so each toolbar ends up only where its layout places it.
            // The status strip goes straight back into the bottom panel because it has no layout
            // entry of its own.
            this.main_toolStripContainer.TopToolStripPanel.Controls.Clear();
            this.main_toolStripContainer.LeftToolStripPanel.Controls.Clear();
            this.main_toolStripContainer.BottomToolStripPanel.Controls.Clear();
            this.main_toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            this.main_toolStripContainer.RightToolStripPanel.Controls.Clear();
            
            // Panel layout is suspended while toolbars are added and positioned, so the panels do
            // not rearrange after every add. ResumeLayout(false) followed by an explicit
            // PerformLayout then arranges each panel once.
            this.main_toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.main_toolStripContainer.LeftToolStripPanel.SuspendLayout();
            this.main_toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.main_toolStripContainer.RightToolStripPanel.SuspendLayout();
            
            // Each toolbar's View menu item takes the restored visibility, since toggling the
            // toolbar starts from the item's check state.
            VisualToolbarLayout toolbarLayout;
            toolbarLayout = layout.ToolbarLayouts["mediaControlsToolbarLayout"];
            this.RestoreToolbarLayout(this.mediaControlTools_toolStrip, toolbarLayout);
            this.mediaControlToolsToolStripMenuItem.Checked = toolbarLayout.Visible;
            toolbarLayout = layout.ToolbarLayouts["windowControlsToolbarLayout"];
            this.RestoreToolbarLayout(this.windowControlTools_toolStrip, toolbarLayout);
            this.windowControlToolsToolStripMenuItem.Checked = toolbarLayout.Visible;
            toolbarLayout = layout.ToolbarLayouts["generalToolsToolbarLayout"];
            this.RestoreToolbarLayout(this.generalTools_toolStrip, toolbarLayout);
            this.generalToolsToolStripMenuItem.Checked = toolbarLayout.Visible;
            toolbarLayout = layout.ToolbarLayouts["cameraToolsToolbarLayout"];
            this.RestoreToolbarLayout(this.cameraTools_toolStrip, toolbarLayout);
            this.cameraToolsToolStripMenuItem.Checked = toolbarLayout.Visible;
            toolbarLayout = layout.ToolbarLayouts["positionToolsToolbarLayout"];
            this.RestoreToolbarLayout(this.positionTools_toolStrip, toolbarLayout);
            this.positionToolsToolStripMenuItem.Checked = toolbarLayout.Visible;
            toolbarLayout = layout.ToolbarLayouts["sceneCutToolsToolbarLayout"];
            this.RestoreToolbarLayout(this.sceneCutTools_toolStrip, toolbarLayout);
            this.sceneCutToolsToolStripMenuItem.Checked = toolbarLayout.Visible;
            toolbarLayout = layout.ToolbarLayouts["modelToolsToolbarLayout"];
            this.RestoreToolbarLayout(this.modelTools_toolStrip, toolbarLayout);
            this.modelToolsToolStripMenuItem.Checked = toolbarLayout.Visible;
            toolbarLayout = layout.ToolbarLayouts["mainMenuToolbarLayout"];
            // The main menu strip is restored like a toolbar, but it has no View menu item to
            // check.
            this.RestoreToolbarLayout(this.mainMenu_menuStrip, toolbarLayout);
            
            this.main_toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.main_toolStripContainer.LeftToolStripPanel.ResumeLayout(false);
            this.main_toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.main_toolStripContainer.RightToolStripPanel.ResumeLayout(false);
            
            this.main_toolStripContainer.TopToolStripPanel.PerformLayout();
            this.main_toolStripContainer.LeftToolStripPanel.PerformLayout();
            this.main_toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.main_toolStripContainer.RightToolStripPanel.PerformLayout();

            this.ResumeLayout(true);
        }

        /// <summary>
        /// Writes the same four window entries and eight toolbar entries, under the same keys, that
        /// RestoreLayout reads.
        /// </summary>
        private void CaptureLayout(VisualLayout layout)
        {
            VisualWindowLayout windowLayout;
            windowLayout = layout.WindowLayouts["mainWindowLayout"];
            this.CaptureWindowLayout(this, windowLayout);
            windowLayout = layout.WindowLayouts["cueEffectWindowLayout"];
            this.CaptureWindowLayout(this.cueEffectsForm, windowLayout);
            windowLayout = layout.WindowLayouts["effectsWindowLayout"];
            this.CaptureWindowLayout(this.effectsForm, windowLayout);
            windowLayout = layout.WindowLayouts["modelListWindowLayout"];
            this.CaptureWindowLayout(this.modelListForm, windowLayout);
            
            VisualToolbarLayout toolbarLayout;
            toolbarLayout = layout.ToolbarLayouts["mediaControlsToolbarLayout"];
            this.CaptureToolbarLayout(this.mediaControlTools_toolStrip, toolbarLayout);
            toolbarLayout = layout.ToolbarLayouts["windowControlsToolbarLayout"];
            this.CaptureToolbarLayout(this.windowControlTools_toolStrip, toolbarLayout);
            toolbarLayout = layout.ToolbarLayouts["generalToolsToolbarLayout"];
            this.CaptureToolbarLayout(this.generalTools_toolStrip, toolbarLayout);
            toolbarLayout = layout.ToolbarLayouts["cameraToolsToolbarLayout"];
            this.CaptureToolbarLayout(this.cameraTools_toolStrip, toolbarLayout);
            toolbarLayout = layout.ToolbarLayouts["positionToolsToolbarLayout"];
            this.CaptureToolbarLayout(this.positionTools_toolStrip, toolbarLayout);
            toolbarLayout = layout.ToolbarLayouts["sceneCutToolsToolbarLayout"];
            this.CaptureToolbarLayout(this.sceneCutTools_toolStrip, toolbarLayout);
            toolbarLayout = layout.ToolbarLayouts["modelToolsToolbarLayout"];
            this.CaptureToolbarLayout(this.modelTools_toolStrip, toolbarLayout);
            toolbarLayout = layout.ToolbarLayouts["mainMenuToolbarLayout"];
            this.CaptureToolbarLayout(this.mainMenu_menuStrip, toolbarLayout);
        }

		/// <summary>
		/// A loaded layout file is applied immediately to all windows and toolbars. An empty
		/// filename leaves the layout unchanged.
		/// </summary>
		private void loadLayoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			String filename = Utilities.SelectExistingFilename("", Utilities.creatorLayoutFilter);
			if (filename.Length > 0)
            {
                VisualLayout layout = new VisualLayout();
                layout.LoadFromFile(filename);
                this.RestoreLayout(layout);
            }
		}

		/// <summary>
		/// Captures the current arrangement of windows and toolbars and writes it to a new layout
		/// file.
		/// </summary>
		private void saveLayoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			String filename = Utilities.SelectNewFilename("", Utilities.creatorLayoutFilter);
			if (filename.Length > 0)
            {
                VisualLayout layout = new VisualLayout();
                this.CaptureLayout(layout);
                layout.SaveToFile(filename);
            }
		}

        private void LoadDefaultLayout()
        {
            VisualLayout layout = new VisualLayout();
            String filename;
            // The default layout lives at %APPDATA%\ShowDirector\dalrotix.layout. On first run
            // no file exists, so the current on-screen layout is captured and written there as the
            // default.
            String userAppPath = Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
            filename = userAppPath + "\\dalrotix.layout";
            if (System.IO.File.Exists(filename))
            {
                layout.LoadFromFile(filename);
                this.RestoreLayout(layout);
            }
            else
            {
                this.CaptureLayout(layout);
                layout.SaveToFile(filename);
            }
        }

		/// <summary>
		/// Overwrites the default layout file that LoadDefaultLayout reads with the current
		/// arrangement.
		/// </summary>
		private void saveLayoutAsDefaultToolStripMenuItem_Click(object sender, EventArgs e)
		{
            VisualLayout layout = new VisualLayout();
            this.CaptureLayout(layout);
            String filename;
            String userAppPath = Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
            filename = userAppPath + "\\dalrotix.layout";
            layout.SaveToFile(filename);
		}

        private void CaptureProjectLayout()
        {
            // The current arrangement is stored in the project's own Layout, and
            // RestoreProjectLayout applies it back.
            this.CaptureLayout(this.project.Layout);
        }

        private void RestoreProjectLayout()
        {
            this.RestoreLayout(this.project.Layout);
        }

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutForm aboutForm = new AboutForm(this.Log);
			aboutForm.ShowDialog();
		}

		#endregion

		#region Project Wizard Routines
		/// <summary>
		/// Starts a new project through the wizard, but only after ClearProject succeeds. On OK,
		/// the project is filled from the wizard's fields with a single site model and saved to the
		/// chosen file. It is then cleared and loaded again from that file, so the in-memory
		/// project is what was written. The wizard form is disposed whether or not OK was pressed.
		/// </summary>
		private void projectWizardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.ClearProject())
			{
				ProjectWizardForm wizardForm = new ProjectWizardForm();
                wizardForm.showWizard_checkBox.Checked = this.settings.GuiSettings.ShowWizardAtStartup;
				DialogResult result = wizardForm.ShowDialog();
                // The startup-wizard choice is saved to dalrotix.cfg even when the wizard is
                // cancelled.
                this.settings.GuiSettings.ShowWizardAtStartup = wizardForm.showWizard_checkBox.Checked;
                String userAppPath = Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
                settings.Save(userAppPath + "\\dalrotix.cfg");
				if (result == DialogResult.OK)
				{
					// the wizard starts a new project: nothing of the current one is kept
					this.project.Clear();
					this.project.Author = wizardForm.author_ultraTextEditor.Text;
					this.project.Description = wizardForm.description_ultraTextEditor.Text;
					this.project.EffectManagerFilename = wizardForm.effectManagerFilename_ultraTextEditor.Text;
                    // The one site model is named from the stage filename by
                    // GetFilenameNoExtension, and its stage size text is converted with
                    // General.ToFloat.
                    VisualModel model = this.project.Environment.AddModel(Utilities.GetFilenameNoExtension(wizardForm.siteModelFilename_ultraTextEditor.Text));
                    model.StageSize = General.ToFloat(wizardForm.stageSize_ultraTextEditor.Text);
                    model.SkyFilename = "";
                    model.TerrainFilename = "";
                    model.StageFilename = wizardForm.siteModelFilename_ultraTextEditor.Text;
                    model.RebuildHierarchyTreeFromStageFilename();
                    // When the stage is not a .3ds file and the picture-as-ground box is checked,
                    // the first child of the hierarchy root gets origin (0,0,0), X axis (1,0,0), Y
                    // axis (0,0,1) and Z axis (0,1,0). This swaps Y and Z relative to the identity
                    // axes.
                    if (!model.StageFilename.ToLower().EndsWith(".3ds"))
                        if (wizardForm.usePictureAsGround_ultraCheckEditor.Checked)
                            {
                                model.HierarchyTree.Root.ChildNodes[0].BaseOrigin = new VisualVector(0.0f, 0.0f, 0.0f);
                                model.HierarchyTree.Root.ChildNodes[0].BaseX = new VisualVector(1.0f, 0.0f, 0.0f);
                                model.HierarchyTree.Root.ChildNodes[0].BaseY = new VisualVector(0.0f, 0.0f, 1.0f);
                                model.HierarchyTree.Root.ChildNodes[0].BaseZ = new VisualVector(0.0f, 1.0f, 0.0f);
                            }
					this.project.LibraryFilename = wizardForm.effectLibraryFilename_ultraTextEditor.Text;
					this.project.MusicFilename = wizardForm.musicFilename_ultraTextEditor.Text;
					this.project.Name = wizardForm.projectName_ultraTextEditor.Text;

                    // All three panels are made visible, and the current layout is stored in the
                    // project before the first save.
                    this.project.StoryboardIsVisible = true;
                    this.project.WaveformIsVisible = true;
                    this.project.CuesPanelIsVisible = true;
                    this.CaptureLayout(this.project.Layout);
                    this.project.Save(wizardForm.projectFilename_ultraTextEditor.Text);
					this.projectFilename = wizardForm.projectFilename_ultraTextEditor.Text;
					// projectModified is false because the project has just been saved.
					this.projectModified = false;

					this.project.Clear();
					this.LoadProject(this.projectFilename);
                    this.showPlayer.NormalizeEnvironments(this.project);
                    this.showPlayer.UpdateHierarchyTrees(this.project);
				}
				wizardForm.Dispose();
			}
		}
		#endregion

		#region Waveform Panel Events
		/// <summary>
		/// A press near the top-right corner of the waveform panel collapses the cue panel. With a
		/// client width of 400, X from 382 to 398 and Y below 18 hit that area. The menu item is
		/// unchecked and the restore button is shown so the panel can be brought back. Any other
		/// press records its start point in oldX and oldY, either for the active-movement mode or
		/// for dragging cues. In the cue case, waveformMovedCues is cleared for the new press.
		/// </summary>
		private void splitContainer1_Panel2_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.X >= this.waveformPanel.ClientSize.Width - 18 && e.X <= this.waveformPanel.ClientSize.Width - 2 && e.Y < 18)
			{
				this.splitContainer1.Panel2Collapsed = true;
				this.cuesPanelToolStripMenuItem.Checked = false;
                this.button_restoreCuesPanel.Visible = true;
			}
			else
			{
				if (this.waveformActiveMovement)
				{
					this.waveformMouseClicked = true;
					this.oldX = e.X;
					this.oldY = e.Y;
				}
				else
				{
					this.waveformMovingCues = true;
					this.waveformMovedCues = false;
					this.oldX = e.X;
					this.oldY = e.Y;
				}
			}
		}
		#endregion

        #region Window Menu Handlers

        private void cueListWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the check state, then shows the cue list as a window owned by this form, or
            // hides it, to match.
            this.cueListWindowToolStripMenuItem.Checked = !this.cueListWindowToolStripMenuItem.Checked;
            if (this.cueListWindowToolStripMenuItem.Checked)
            {
                this.cueListForm.Owner = this;
                this.cueListForm.Show();
            }
            else
                this.cueListForm.Hide();
        }

        private void bringCueListFormToFront_toolStripButton_Click(object sender, EventArgs e)
        {
            this.cueListWindowToolStripMenuItem_Click(sender, e);
        }
        #endregion

        #region Import VSD Project
        /// <summary>
        /// Builds a project from a file in another format. After the source is chosen, ClearProject
        /// must succeed and a new project filename must be given. The timer is off during the
        /// import. On success, the layout is captured, and the project is saved under the new name,
        /// cleared and loaded back from that file. A false import result shows the
        /// abortedProjectImporting message and leaves projectFilename unchanged.
        /// </summary>
        private void importVSDProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String vsdFilename = Utilities.SelectExistingFilename("", Utilities.creatorPYRFilter);
            if (vsdFilename.Length > 0)
                if (this.ClearProject())
                {
                    String vsdcFilename = Utilities.SelectNewFilename("", Utilities.creatorProjectFilter);
                    if (vsdcFilename.Length > 0)
                    {
                        this.timer.Enabled = false;
                        if (ShowDirectorProjectFile.ImportShowDirectorProject(this.project, vsdFilename))
                        {
                            this.CaptureLayout(this.project.Layout);
					        this.projectFilename = vsdcFilename;
					        this.project.Save(this.projectFilename);

					        this.project.Clear();
					        this.LoadProject(this.projectFilename);
					        this.projectModified = false;
                        }
                        else
                            MessageBox.Show(Utilities.messages.getMessage("abortedProjectImporting"));
                        this.timer.Enabled = true;
                    }
                }
        }
        #endregion
	}
}

/*
 * Lists the project's environment models as thumbnails, adds, removes and switches models, assigns
 * one to cues, and edits the selected model in a property grid. All shared state lives on
 * mainForm: the project, the show player, the snapshot bitmaps and the timer. Most changes follow
 * one order: stop the timer, change the model, update player sites and snapshots, update cues
 * where needed, set projectModified, refresh the list, then restart the timer. List index i is
 * always model index i, which is how every handler finds its model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VSDSupport.VisualCreator;
using VSDComponents;

namespace DalroTix
{
    public class ModelListForm : System.Windows.Forms.Form
    {       
        /// <summary>
        /// Must be assigned before the form loads, since Load and every handler reach the project,
        /// player, timer and snapshots through it.
        /// </summary>
        public MainForm mainForm;

        public ModelListForm()
        {
            InitializeComponent();

            Utilities.SetFormMessages(this);

            // These replace the designer's fixed tooltip texts with messages looked up under each
            // button's name.
            toolTip1.SetToolTip(addModel_button, Utilities.messages.getMessage("addModel_button"));
            toolTip1.SetToolTip(removeModel_button, Utilities.messages.getMessage("removeModel_button"));
            toolTip1.SetToolTip(switchModel_button, Utilities.messages.getMessage("switchModel_button"));
            toolTip1.SetToolTip(assignModelToCue_button, Utilities.messages.getMessage("assignModelToCue_button"));
            toolTip1.SetToolTip(googleWarehouse_button, Utilities.messages.getMessage("googleWarehouse_button"));
        }

        private void ModelListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        
        /// <summary>
        /// Rebuilds the list from the environment, pairing item i with snapshot i. It needs
        /// modelsSnapshots to hold at least ModelCount bitmaps in model order, so it runs after
        /// UpdateModelsSnapshots.
        /// </summary>
        public void RefreshModelList()
        {
            models_listView.Items.Clear();

            // A fresh image list is built on every refresh, so image index i always matches model
            // i; the previous one is released once replaced.
            ImageList oldImageList = models_listView.LargeImageList;
            models_listView.LargeImageList = new ImageList();
            if (oldImageList != null)
                oldImageList.Dispose();
            // Colour depth and size are set while the new list is still empty, because changing
            // either on an ImageList that already holds images discards them.
            models_listView.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            models_listView.LargeImageList.ImageSize = new Size(128, 128);

            for (int i = 0; i < mainForm.project.Environment.ModelCount; i++)
            {                
                models_listView.LargeImageList.Images.Add(mainForm.modelsSnapshots[i]);
                // The second argument is the image index, so item i shows snapshot i.
                models_listView.Items.Add(mainForm.project.Environment.get_Models(i).Name, i);
            }
        }

        private void addModel_button_Click(object sender, EventArgs e)
        {            
            // The chosen file becomes the model's stage file; cancelling the dialog leaves
            // everything untouched.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Utilities.creatorModelFilter;            

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {                            
                // The timer is off for the whole change so it cannot fire against a half-updated
                // model set.
                this.mainForm.timer.Enabled = false;
                
                VisualModel vm = this.mainForm.project.Environment.AddModel(Utilities.GetFilenameNoExtension(openFileDialog.FileName));
                vm.StageFilename = openFileDialog.FileName;
                // Called after StageFilename is set, in the same order the property handlers use.
                vm.RebuildHierarchyTreeFromStageFilename();

                this.mainForm.UpdatePlayerSites();

                mainForm.showPlayer.NormalizeEnvironments(mainForm.project);

                // Snapshots are replaced before RefreshModelList, which reads them, so the new
                // model gets its thumbnail.
                this.mainForm.modelsSnapshots = this.mainForm.UpdateModelsSnapshots(this.mainForm.project);
                this.mainForm.UpdateCues(false);

                this.mainForm.projectModified = true;

                RefreshModelList();

                this.mainForm.timer.Enabled = true;
            }
        }

        private void removeModel_button_Click(object sender, EventArgs e)
        {           
            if (models_listView.SelectedIndices.Count == 1)
            {
                // The answer does not stop the removal; it is only handed to UpdateCues below.
                DialogResult dr = MessageBox.Show(Utilities.messages.getMessage("removingModelsWarning"), "PyroCreator Message", MessageBoxButtons.YesNo);
                
                this.mainForm.timer.Enabled = false;

                // The list is not refreshed until the end, so the selected index read here and
                // below is still the removed model's index.
                this.mainForm.project.Environment.RemoveModelAt(models_listView.SelectedIndices[0]);

                // Keeps the player on a valid site. With four models, current site 2 and model 1
                // removed: 1 <= 2 gives 1, and 2 < 3 keeps 1. Removing the current site itself
                // also steps back one. With two models, current 1 and model 0 removed, the check
                // below sets 0. Removing the only model gives -1, clamped to 0.
                int newSiteIndex = this.mainForm.showPlayer.GetCurrentSite();

                if (models_listView.SelectedIndices[0] <= this.mainForm.showPlayer.GetCurrentSite())
                    newSiteIndex--;

                // Uses the old current site against the new count, and overrides the decrement
                // when the old site is now past the end.
                if (this.mainForm.showPlayer.GetCurrentSite() >= this.mainForm.project.Environment.ModelCount)
                    newSiteIndex = this.mainForm.project.Environment.ModelCount - 1;

                if (newSiteIndex < 0)
                    newSiteIndex = 0;

                // The player switches before its sites are rebuilt, so it already points at a
                // surviving index.
                this.mainForm.showPlayer.SwitchSite(newSiteIndex);

                this.mainForm.UpdatePlayerSites();
                this.mainForm.modelsSnapshots = this.mainForm.UpdateModelsSnapshots(this.mainForm.project);
                // The user's Yes/No answer is passed on as UpdateCues' flag; add and switch pass
                // false.
                this.mainForm.UpdateCues(dr == DialogResult.Yes);

                this.mainForm.projectModified = true;
                // The status bar is refreshed here and on switch, since both change the current
                // site.
                this.mainForm.RefreshStatusBar();
                RefreshModelList();

                this.mainForm.timer.Enabled = true;                
            }
        }

        private void switchModel_button_Click(object sender, EventArgs e)
        {
            // Only a single selection acts; the list also disallows multiselect.
            if (models_listView.SelectedIndices.Count == 1)
            {

                this.mainForm.timer.Enabled = false;

                // List index equals site index, so the selected row is passed straight to the
                // player.
                this.mainForm.showPlayer.SwitchSite(models_listView.SelectedIndices[0]);
                this.mainForm.UpdateCues(false);

                this.mainForm.projectModified = true;
                this.mainForm.RefreshStatusBar();

                this.mainForm.timer.Enabled = true;
            }
        }

        private void assignModelToCue_button_Click(object sender, EventArgs e)
        {
            // Passes the item text, which the rename handler keeps equal to the model's name.
            if (models_listView.SelectedItems.Count == 1)
                this.mainForm.AssignModelToCue(models_listView.SelectedItems[0].Text);
        }

        private void ModelListForm_Load(object sender, EventArgs e)
        {
            // The first fill happens on Load, so mainForm must be set before the form is shown.
            RefreshModelList();            
        }

        /// <summary>
        /// Paired with the menu item's check, which is toggled on each user close.
        /// </summary>
        private void ModelListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the user's close is turned into a hide; the application's exit, a shutdown or
            // the main window closing close the form.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            // The user's close only hides the window and flips the menu check, so the form and its
            // state stay alive for reuse.
            this.mainForm.modelListWindowToolStripMenuItem.Checked = !this.mainForm.modelListWindowToolStripMenuItem.Checked;
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Rebuilds the grid with one category of six items. Their keys ("name", "stageFilename",
        /// "skyFilename", "terrainFilename", "tileU", "tileV") are the strings both grid handlers
        /// compare against. A null model leaves the grid empty; RefreshCategories runs in both
        /// cases.
        /// </summary>
        private void ShowModelProperties(VisualModel model)
        {                    
            this.modelProperties_vsdPropertyGrid.ClearCategories();

            if (model != null)
            {
                VSDPropertyGridItemCategory category_properties = this.modelProperties_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("modelPropertiesCategory"), "properties", "");

                VSDPropertyGridItemString _name = (VSDPropertyGridItemString)category_properties.AddItem(Utilities.messages.getMessage("modelNamePropertyCaption"), "name", Utilities.messages.getMessage("modelNamePropertyDescription"), VSDPropertyGridItemType.vpgitString);
                _name.Value = model.Name;

                VSDPropertyGridItemString _stageFilename = (VSDPropertyGridItemString)category_properties.AddItem(Utilities.messages.getMessage("stageFilenamePropertyCaption"), "stageFilename", Utilities.messages.getMessage("stageFilenamePropertyDescription"), VSDPropertyGridItemType.vpgitString);
                _stageFilename.Value = model.StageFilename;
                // The in-place button on the three filename items raises OnInPlaceButtonDown,
                // which opens a file chooser.
                _stageFilename.ShowInPlaceButton = true;

                VSDPropertyGridItemString _skyFilename = (VSDPropertyGridItemString)category_properties.AddItem(Utilities.messages.getMessage("skyFilenamePropertyCaption"), "skyFilename", Utilities.messages.getMessage("skyFilenamePropertyDescription"), VSDPropertyGridItemType.vpgitString);
                _skyFilename.Value = model.SkyFilename;
                _skyFilename.ShowInPlaceButton = true;

                VSDPropertyGridItemString _terrainFilename = (VSDPropertyGridItemString)category_properties.AddItem(Utilities.messages.getMessage("terrainFilenamePropertyCaption"), "terrainFilename", Utilities.messages.getMessage("terrainFilenamePropertyDescription"), VSDPropertyGridItemType.vpgitString);
                _terrainFilename.Value = model.TerrainFilename;
                _terrainFilename.ShowInPlaceButton = true;

                VSDPropertyGridItemInteger _tileU = (VSDPropertyGridItemInteger)category_properties.AddItem(Utilities.messages.getMessage("terrainTilingUPropertyCaption"), "tileU", Utilities.messages.getMessage("terrainTilingUPropertyDescription"), VSDPropertyGridItemType.vpgitInteger);
                _tileU.Value = model.TileU;

                VSDPropertyGridItemInteger _tileV = (VSDPropertyGridItemInteger)category_properties.AddItem(Utilities.messages.getMessage("terrainTilingVPropertyCaption"), "tileV", Utilities.messages.getMessage("terrainTilingVPropertyDescription"), VSDPropertyGridItemType.vpgitInteger);
                _tileV.Value = model.TileV;                
            }
            
            this.modelProperties_vsdPropertyGrid.RefreshCategories();
        }

        private void models_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.models_listView.SelectedItems.Count == 1)
            {
                // Models are found by list index, as the list is built in model order, so two
                // models of the same name are told apart.
                int index = this.models_listView.SelectedIndices[0];

                VisualModel tempModel = null;

                // The loop finds the model at the row index; if the index is at or past
                // ModelCount, tempModel stays null and the grid is shown empty.
                for (int i = 0; i < this.mainForm.project.Environment.ModelCount; i++)
                {
                    if (i == index)
                    {
                        tempModel = this.mainForm.project.Environment.get_Models(i);
                        break;
                    }
                }

                ShowModelProperties(tempModel);
            }
            else
            {
                this.modelProperties_vsdPropertyGrid.ClearCategories();
                this.modelProperties_vsdPropertyGrid.RefreshCategories();
            }
        }

        

        /// <summary>
        /// Lets the user pick a new file for one of the three filename items. A pick is applied
        /// only if it differs ignoring case, so "Park.SKP" replacing "park.skp" changes nothing.
        /// The timer is restarted on every path, including when no model is selected.
        /// </summary>
        private void modelProperties_vsdPropertyGrid_OnInPlaceButtonDown(VSDPropertyInPlaceButtonDownEventArgs e)
        {
            this.mainForm.timer.Enabled = false;

            if (models_listView.SelectedItems.Count == 1)
            {                                
                int index = this.models_listView.SelectedIndices[0];

                VisualModel tempModel = null;

                for (int i = 0; i < this.mainForm.project.Environment.ModelCount; i++)
                {
                    if (i == index)
                    {
                        tempModel = this.mainForm.project.Environment.get_Models(i);
                        break;
                    }
                }

                if (tempModel != null)
                {
                    if (e.Item.Key.Equals("stageFilename"))
                    {
                        // The chooser starts from the current filename and is limited to model
                        // files; sky and terrain use the picture filter.
                        string s = Utilities.SelectExistingFilename(tempModel.StageFilename, Utilities.creatorModelFilter);

                        if (!s.ToLower().Equals(tempModel.StageFilename.ToLower()))
                        {
                            tempModel.StageFilename = s;
                            // Only a new stage file rebuilds the hierarchy; sky and terrain
                            // changes go straight to the sites and snapshots.
                            tempModel.RebuildHierarchyTreeFromStageFilename();

                            this.mainForm.UpdatePlayerSites();

                            this.mainForm.modelsSnapshots = this.mainForm.UpdateModelsSnapshots(this.mainForm.project);                            

                            // Re-runs the selection handler so the grid shows the new filename.
                            models_listView_SelectedIndexChanged(null, null);
                            this.mainForm.projectModified = true;
                            ShowModelProperties(tempModel);
                        }
                    }

                    // The three key checks are separate ifs, but the keys differ, so at most one
                    // runs.
                    if (e.Item.Key.Equals("skyFilename"))
                    {
                        string s = Utilities.SelectExistingFilename(tempModel.SkyFilename, Utilities.creatorPictureFilter);

                        if (!s.ToLower().Equals(tempModel.SkyFilename.ToLower()))
                        {
                            tempModel.SkyFilename = s;

                            this.mainForm.UpdatePlayerSites();

                            this.mainForm.modelsSnapshots = this.mainForm.UpdateModelsSnapshots(this.mainForm.project);

                            models_listView_SelectedIndexChanged(null, null);
                            this.mainForm.projectModified = true;
                            ShowModelProperties(tempModel);
                        }
                    }

                    if (e.Item.Key.Equals("terrainFilename"))
                    {
                        string s = Utilities.SelectExistingFilename(tempModel.TerrainFilename, Utilities.creatorPictureFilter);

                        if (!s.ToLower().Equals(tempModel.TerrainFilename.ToLower()))
                        {
                            tempModel.TerrainFilename = s;

                            this.mainForm.UpdatePlayerSites();

                            this.mainForm.modelsSnapshots = this.mainForm.UpdateModelsSnapshots(this.mainForm.project);

                            models_listView_SelectedIndexChanged(null, null);
                            this.mainForm.projectModified = true;
                            ShowModelProperties(tempModel);
                        }
                    }
                }
            }

            this.mainForm.timer.Enabled = true;
        }

        /// <summary>
        /// Applies a single edited grid value to the selected model and marks the project
        /// modified.
        /// </summary>
        private void modelProperties_vsdPropertyGrid_OnValueChanged(VSDPropertyValueChangedEventArgs e)
        {            
            // Applies a grid edit as typed, with no case-insensitive comparison. The list
            // thumbnails are not rebuilt here; new snapshots appear at the next RefreshModelList.
            this.mainForm.timer.Enabled = false;

            if (this.models_listView.SelectedItems.Count == 1)
            {                           
                int index = this.models_listView.SelectedIndices[0];

                VisualModel tempModel = null;

                for (int i = 0; i < this.mainForm.project.Environment.ModelCount; i++)
                {
                    if (i == index)
                    {
                        tempModel = this.mainForm.project.Environment.get_Models(i);
                        break;
                    }
                }

                if (tempModel != null)
                {
                    if (e.Item.Key.Equals("name"))
                    {
                        // Cast to the string item type that ShowModelProperties created under this
                        // key.
                        tempModel.Name = ((VSDPropertyGridItemString)e.Item).Value;
                        // The list item text is renamed too, because the list shows it and Assign
                        // to Cue hands it on as the cue's model name.
                        this.models_listView.SelectedItems[0].Text = tempModel.Name;                        

                        this.mainForm.projectModified = true;
                    }
                    
                    if (e.Item.Key.Equals("stageFilename"))
                    {
                        // As in the button path, the stage file is set before the hierarchy is
                        // rebuilt from it.
                        tempModel.StageFilename = ((VSDPropertyGridItemString)e.Item).Value;
                        tempModel.RebuildHierarchyTreeFromStageFilename();

                        this.mainForm.UpdatePlayerSites();
                        this.mainForm.modelsSnapshots = this.mainForm.UpdateModelsSnapshots(this.mainForm.project);

                        this.mainForm.projectModified = true;
                    }

                    if (e.Item.Key.Equals("skyFilename"))
                    {
                        tempModel.SkyFilename = ((VSDPropertyGridItemString)e.Item).Value;

                        this.mainForm.UpdatePlayerSites();
                        this.mainForm.modelsSnapshots = this.mainForm.UpdateModelsSnapshots(this.mainForm.project);

                        this.mainForm.projectModified = true;
                    }

                    if (e.Item.Key.Equals("terrainFilename"))
                    {
                        tempModel.TerrainFilename = ((VSDPropertyGridItemString)e.Item).Value;

                        this.mainForm.UpdatePlayerSites();
                        this.mainForm.modelsSnapshots = this.mainForm.UpdateModelsSnapshots(this.mainForm.project);

                        this.mainForm.projectModified = true;
                    }

                    if (e.Item.Key.Equals("tileU"))
                    {
                        // Tiling values come from the integer items and are applied as entered;
                        // each change rebuilds sites and snapshots.
                        tempModel.TileU = ((VSDPropertyGridItemInteger)e.Item).Value;

                        this.mainForm.UpdatePlayerSites();
                        this.mainForm.modelsSnapshots = this.mainForm.UpdateModelsSnapshots(this.mainForm.project);

                        this.mainForm.projectModified = true;
                    }

                    if (e.Item.Key.Equals("tileV"))
                    {
                        tempModel.TileV = ((VSDPropertyGridItemInteger)e.Item).Value;

                        this.mainForm.UpdatePlayerSites();
                        this.mainForm.modelsSnapshots = this.mainForm.UpdateModelsSnapshots(this.mainForm.project);

                        this.mainForm.projectModified = true;
                    }
                }
            }

            // Re-enabled whether or not a model was selected or the key matched.
            this.mainForm.timer.Enabled = true;
        }

        private void googleWarehouse_button_Click(object sender, EventArgs e)
        {
            // Starts the iexplore process with a fixed web address as its argument and does not
            // wait for it.
            System.Diagnostics.Process.Start("iexplore", "http://sketchup.google.com/3dwarehouse/");            
        }        
        
        /// <summary>
        /// The components container holds toolTip1, created with it, so disposing it releases the
        /// tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// MultiSelect is off, so at most one row is selected; handlers still check for exactly
        /// one.
        /// </summary>
        private ListView models_listView;
        private Button addModel_button;
        private Button removeModel_button;
        private Button switchModel_button;
        private Button assignModelToCue_button;
        private VSDPropertyGrid modelProperties_vsdPropertyGrid;
        private Button googleWarehouse_button;        
        private ToolTip toolTip1;

        /// <summary>
        /// The tooltip texts set here are replaced in the constructor by looked-up messages.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelListForm));
            VSDComponents.VSDPropertyContainer vsdPropertyContainer1 = new VSDComponents.VSDPropertyContainer();
            this.models_listView = new System.Windows.Forms.ListView();
            this.addModel_button = new System.Windows.Forms.Button();
            this.removeModel_button = new System.Windows.Forms.Button();
            this.switchModel_button = new System.Windows.Forms.Button();
            this.assignModelToCue_button = new System.Windows.Forms.Button();
            this.modelProperties_vsdPropertyGrid = new VSDComponents.VSDPropertyGrid();
            this.googleWarehouse_button = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // models_listView
            // 
            this.models_listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.models_listView.HideSelection = false;
            this.models_listView.Location = new System.Drawing.Point(12, 14);
            this.models_listView.MultiSelect = false;
            this.models_listView.Name = "models_listView";
            this.models_listView.Size = new System.Drawing.Size(569, 183);
            this.models_listView.TabIndex = 0;
            this.models_listView.UseCompatibleStateImageBehavior = false;
            this.models_listView.SelectedIndexChanged += new System.EventHandler(this.models_listView_SelectedIndexChanged);
            // 
            // addModel_button
            // 
            this.addModel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addModel_button.Image = ((System.Drawing.Image)(resources.GetObject("addModel_button.Image")));
            this.addModel_button.Location = new System.Drawing.Point(12, 208);
            this.addModel_button.Name = "addModel_button";
            this.addModel_button.Size = new System.Drawing.Size(26, 27);
            this.addModel_button.TabIndex = 1;
            this.toolTip1.SetToolTip(this.addModel_button, "Add a new Model");
            this.addModel_button.UseVisualStyleBackColor = true;
            this.addModel_button.Click += new System.EventHandler(this.addModel_button_Click);
            // 
            // removeModel_button
            // 
            this.removeModel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.removeModel_button.Image = ((System.Drawing.Image)(resources.GetObject("removeModel_button.Image")));
            this.removeModel_button.Location = new System.Drawing.Point(44, 208);
            this.removeModel_button.Name = "removeModel_button";
            this.removeModel_button.Size = new System.Drawing.Size(26, 27);
            this.removeModel_button.TabIndex = 2;
            this.toolTip1.SetToolTip(this.removeModel_button, "Remove the selected Model");
            this.removeModel_button.UseVisualStyleBackColor = true;
            this.removeModel_button.Click += new System.EventHandler(this.removeModel_button_Click);
            // 
            // switchModel_button
            // 
            this.switchModel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.switchModel_button.Image = ((System.Drawing.Image)(resources.GetObject("switchModel_button.Image")));
            this.switchModel_button.Location = new System.Drawing.Point(76, 208);
            this.switchModel_button.Name = "switchModel_button";
            this.switchModel_button.Size = new System.Drawing.Size(30, 27);
            this.switchModel_button.TabIndex = 3;
            this.toolTip1.SetToolTip(this.switchModel_button, "Switch the current model to the selected one");
            this.switchModel_button.UseVisualStyleBackColor = true;
            this.switchModel_button.Click += new System.EventHandler(this.switchModel_button_Click);
            // 
            // assignModelToCue_button
            // 
            this.assignModelToCue_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.assignModelToCue_button.Image = ((System.Drawing.Image)(resources.GetObject("assignModelToCue_button.Image")));
            this.assignModelToCue_button.Location = new System.Drawing.Point(112, 208);
            this.assignModelToCue_button.Name = "assignModelToCue_button";
            this.assignModelToCue_button.Size = new System.Drawing.Size(26, 27);
            this.assignModelToCue_button.TabIndex = 4;
            this.toolTip1.SetToolTip(this.assignModelToCue_button, "Assign the selected model to the selected cues.");
            this.assignModelToCue_button.UseVisualStyleBackColor = true;
            this.assignModelToCue_button.Click += new System.EventHandler(this.assignModelToCue_button_Click);
            // 
            // modelProperties_vsdPropertyGrid
            // 
            this.modelProperties_vsdPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.modelProperties_vsdPropertyGrid.Location = new System.Drawing.Point(12, 243);
            this.modelProperties_vsdPropertyGrid.Name = "modelProperties_vsdPropertyGrid";
            this.modelProperties_vsdPropertyGrid.SelectedObject = vsdPropertyContainer1;
            this.modelProperties_vsdPropertyGrid.Size = new System.Drawing.Size(569, 223);
            this.modelProperties_vsdPropertyGrid.TabIndex = 5;
            this.modelProperties_vsdPropertyGrid.ToolbarVisible = false;
            this.modelProperties_vsdPropertyGrid.OnInPlaceButtonDown += new OnInPlaceButtonDown_Delegate(this.modelProperties_vsdPropertyGrid_OnInPlaceButtonDown);
            this.modelProperties_vsdPropertyGrid.OnValueChanged += new OnValueChanged_Delegate(this.modelProperties_vsdPropertyGrid_OnValueChanged);
            // 
            // googleWarehouse_button
            // 
            this.googleWarehouse_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.googleWarehouse_button.Image = ((System.Drawing.Image)(resources.GetObject("googleWarehouse_button.Image")));
            this.googleWarehouse_button.Location = new System.Drawing.Point(144, 208);
            this.googleWarehouse_button.Name = "googleWarehouse_button";
            this.googleWarehouse_button.Size = new System.Drawing.Size(28, 27);
            this.googleWarehouse_button.TabIndex = 15;
            this.toolTip1.SetToolTip(this.googleWarehouse_button, "Go to Google 3D Warehouse");
            this.googleWarehouse_button.UseVisualStyleBackColor = true;
            this.googleWarehouse_button.Click += new System.EventHandler(this.googleWarehouse_button_Click);
            // 
            // ModelListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 480);
            this.Controls.Add(this.googleWarehouse_button);
            this.Controls.Add(this.modelProperties_vsdPropertyGrid);
            this.Controls.Add(this.assignModelToCue_button);
            this.Controls.Add(this.switchModel_button);
            this.Controls.Add(this.removeModel_button);
            this.Controls.Add(this.addModel_button);
            this.Controls.Add(this.models_listView);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ModelListForm";
            this.ShowInTaskbar = false;
            this.Text = "Model List";
            this.Load += new System.EventHandler(this.ModelListForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModelListForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModelListForm_FormClosing);
            this.ResumeLayout(false);

        }
    }
}

/*
 * Shows a two-level grid of scenes, each with child cue rows, so the user can tick which scenes
 * and cues to import, export or create. ShowScenes fills the data source from scene descriptors
 * and from the project's script cue times, and sets the captions for the mode. The two
 * select/deselect buttons and the CellChange handler toggle the "Select" column across many rows
 * at once. GetUpdateSceneDescriptors then reads the data source back into new descriptors. Times
 * are stored in the grid as minutes/seconds/frames strings and are parsed back from those strings
 * when read.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using VSDSupport.VisualCreator;
using VSDComponents;
using VSDComponents.Constants;
using VSDComponents.CrystalVerticalStackPanel;
using VSDComponents.Scene;

#endregion

namespace DalroTix
{
    public class SceneManagerForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label selectScenes_label;
        public System.Windows.Forms.Label managerType_label;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button sceneCancel_button;
        private System.Windows.Forms.Button sceneApply_button;
        private Infragistics.Win.UltraWinGrid.UltraGrid scenes_ultraGrid;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource scenes_ultraDataSource;
        private System.Windows.Forms.Button selectDeselectScenes_button;
        private System.Windows.Forms.Button selectDeselectCues_button;
        public System.Windows.Forms.CheckBox importModels_checkBox;
        /// <summary>
        /// True from construction until ShowScenes has finished adding every row, then false.
        /// </summary>
        public bool preventCellUpdate = true;

        public SceneManagerForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Called after InitializeComponent, once the controls it receives already exist.
            Utilities.SetFormMessages(this);
        }

        /// <summary>
        /// Builds one new descriptor per scene row, in row order. It parses Duration and Start Time
        /// back from the grid strings and reads Name and Select. It adds one cue descriptor per
        /// child row, taking the cue index from the hidden CueIndex column. Snapshot is not read
        /// back.
        /// </summary>
        public List<CreatorSceneDescriptor> GetUpdateSceneDescriptors()
        {
            List<CreatorSceneDescriptor> outList = new List<CreatorSceneDescriptor>();
            {
                Infragistics.Win.UltraWinDataSource.UltraDataRow scene_row;
                for (int n = 0; n < this.scenes_ultraDataSource.Rows.Count; n++)
                {
                    scene_row = this.scenes_ultraDataSource.Rows[n];
                    CreatorSceneDescriptor descr = new CreatorSceneDescriptor();
                    {
                        // The grid holds only the MM:SS:FF text written by ShowScenes, so the time
                        // is rebuilt from that text.
                        descr.duration = Utilities.GetMMSSFFTimeByString(scene_row["Duration"].ToString());
                        descr.name = scene_row["Name"].ToString();
                        descr.selected = (bool)scene_row["Select"];
                        descr.startTime = Utilities.GetMMSSFFTimeByString(scene_row["Start Time"].ToString());
                        Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection DataRows = scene_row.GetChildRows("CueBand");
                        for (int r = 0; r < DataRows.Count; r++)
                        {
                            Infragistics.Win.UltraWinDataSource.UltraDataRow cue_row = DataRows[r];
                            CreatorSceneCueDescriptor cDescr = new CreatorSceneCueDescriptor();
                            cDescr.selected = (bool)cue_row["Select"];
                            cDescr.startTime = Utilities.GetMMSSFFTimeByString(cue_row["Time"].ToString());
                            // The cast relies on CueIndex being declared as an int column in
                            // InitializeComponent.
                            cDescr.cueIndex = (int)cue_row["CueIndex"];
                            // The first cue of every scene is forced on whatever its checkbox
                            // says. For example, cues ticked [false, true] come back as [true,
                            // true].
                            if (r == 0)
                            {
                                cDescr.selected = true;
                            }
                            descr.cues.Add(cDescr);
                        }
                    }

                    outList.Add(descr);
                }
            }
            return outList;
        }

        /// <summary>
        /// The mode sets the captions, and only Import shows the import-models checkbox. A mode
        /// other than these three leaves the captions as they were. All rows are then cleared and
        /// rebuilt. Each cue's time is looked up in project.Script.Cues by the descriptor's
        /// cueIndex, so that index must be in range for that list.
        /// </summary>
        public void ShowScenes(List<CreatorSceneDescriptor> scenes, VisualCreatorProject project, SceneManagerMode mode)
        {
            this.preventCellUpdate = true;
            if (mode == SceneManagerMode.Import)
            {
                this.selectScenes_label.Text = Utilities.messages.getMessage("managerTypeImport_label");
                this.managerType_label.Text = "";
                this.sceneApply_button.Text = Utilities.messages.getMessage("sceneImport_caption");
                this.importModels_checkBox.Visible = true;
            }
            else if (mode == SceneManagerMode.Export)
            {
                this.selectScenes_label.Text = Utilities.messages.getMessage("managerTypeExport_label");
                this.managerType_label.Text = "";
                this.sceneApply_button.Text = Utilities.messages.getMessage("sceneExport_caption");
                this.importModels_checkBox.Visible = false;
            }
            else if (mode == SceneManagerMode.Create)
            {
                this.selectScenes_label.Text = Utilities.messages.getMessage("managerTypeCreate_label");
                this.managerType_label.Text = "";
                this.sceneApply_button.Text = Utilities.messages.getMessage("sceneCreate_caption");
                this.importModels_checkBox.Visible = false;
            }
            this.scenes_ultraDataSource.Rows.Clear();
            int hh, mm, ss, ff;
            {
                CreatorSceneDescriptor scene;
                for (int n = 0; n < scenes.Count; n++)
                {
                    scene = scenes[n];
                    Infragistics.Win.UltraWinDataSource.UltraDataRow sceneRow = this.scenes_ultraDataSource.Rows.Add();
                    sceneRow["Snapshot"] = scene.snapshot;
                    sceneRow["Name"] = scene.name;
                    // The time is split into hours, minutes, seconds and frames, but only the last
                    // three are formatted, so the hours part does not appear in the cell.
                    Utilities.GetHHMMSSFF(scene.startTime, out hh, out mm, out ss, out ff);
                    sceneRow["Start Time"] = Utilities.GetStringByMMSSFF(mm, ss, ff);
                    Utilities.GetHHMMSSFF(scene.duration, out hh, out mm, out ss, out ff);
                    sceneRow["Duration"] = Utilities.GetStringByMMSSFF(mm, ss, ff);
                    sceneRow["Select"] = scene.selected;

                    int cueIndex;
                    Infragistics.Win.UltraWinDataSource.UltraDataRow cueRow;

                    for (int ncue = 0; ncue < scene.cues.Count; ncue++)
                    {
                        cueIndex = scene.cues[ncue].cueIndex;
                        // Each cue row is added under its own scene row in the "CueBand" child
                        // band, keeping cues grouped with their scene.
                        cueRow = sceneRow.GetChildRows("CueBand").Add();
                        Utilities.GetHHMMSSFF(project.Script.Cues[cueIndex].Time, out hh, out mm, out ss, out ff);
                        cueRow["Time"] = Utilities.GetStringByMMSSFF(mm, ss, ff);
                        cueRow["Select"] = scene.cues[ncue].selected;
                        cueRow["CueIndex"] = cueIndex;
                    }

                }
            }
            // Lowered only after every scene and cue row exists. Refresh then repaints the grid
            // with the new data.
            this.preventCellUpdate = false;
            this.scenes_ultraGrid.Refresh();
        }

        private void SceneManagerForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// If every scene is ticked, this unticks all of them; otherwise it ticks all of them. Each
        /// scene's cues take the same value. With 3 scenes and 2 ticked, all become ticked; a
        /// second click clears them all. With no rows, 0 equals 0, so the target is false and
        /// nothing changes.
        /// </summary>
        private void selectDeselectScenes_button_Click(object sender, EventArgs e)
        {
            int numSelected = 0;
            bool setSelected = false;
            for (int n = 0; n < this.scenes_ultraDataSource.Rows.Count; n++)
            {
                if ((bool)this.scenes_ultraDataSource.Rows[n]["Select"])
                {
                    numSelected++;
                }
            }
            if (numSelected == this.scenes_ultraDataSource.Rows.Count)
            {
                setSelected = false;
            }
            else
            {
                setSelected = true;
            }
            for (int n = 0; n < this.scenes_ultraDataSource.Rows.Count; n++)
            {
                this.scenes_ultraDataSource.Rows[n]["Select"] = setSelected;
                // Child band 0 is CueBand, the only child band defined on the data source.
                Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection DataRows = this.scenes_ultraDataSource.Rows[n].GetChildRows(0);
                for (int u = 0; u < DataRows.Count; u++)
                {
                    DataRows[u]["Select"] = setSelected;
                }
            }
            this.scenes_ultraGrid.Refresh();
        }

        /// <summary>
        /// Works only on the rows highlighted in the grid. Each highlighted scene's cues are
        /// toggled independently: all ticked becomes none, anything else becomes all. Painting is
        /// suspended during the change. UpdateData pushes the edited cell values into the data
        /// source, where GetUpdateSceneDescriptors reads them.
        /// </summary>
        private void selectDeselectCues_button_Click(object sender, EventArgs e)
        {
            this.scenes_ultraGrid.BeginUpdate();
            for (int r = 0; r < this.scenes_ultraGrid.Selected.Rows.Count; r++)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow gridRow = this.scenes_ultraGrid.Selected.Rows[r];
                Infragistics.Win.UltraWinGrid.UltraGridChildBand childBand = gridRow.ChildBands[0];
                int numSelected = 0;
                bool setSelected = false;
                for (int n = 0; n < childBand.Rows.Count; n++)
                {
                    if ((bool)childBand.Rows[n].Cells["Select"].Value)
                    {
                        numSelected++;
                    }
                }
                if (numSelected == childBand.Rows.Count)
                {
                    setSelected = false;
                }
                else
                {
                    setSelected = true;
                }
                for (int n = 0; n < childBand.Rows.Count; n++)
                {
                    childBand.Rows[n].Cells["Select"].Value = setSelected;
                }
            }
            this.scenes_ultraGrid.UpdateData();
            this.scenes_ultraGrid.EndUpdate();
            this.scenes_ultraGrid.Refresh();
        }

        private void scenes_ultraGrid_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
        }

        /// <summary>
        /// Reacts only to the Select cell of a scene row, and pushes its new state to all of that
        /// scene's cues.
        /// </summary>
        private void scenes_ultraGrid_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow gridRow = e.Cell.Row;
            if (gridRow.Band.Key.Equals("SceneBand")
                && e.Cell.Column.Key.Equals("Select"))
            {
                Infragistics.Win.UltraWinGrid.UltraGridChildBand childBand = gridRow.ChildBands[0];
                // While CellChange runs, the cell's Value still holds the state from before the
                // click, so its negation is the state the user just chose.
                bool setSelected = (!((bool)e.Cell.Value));
                this.scenes_ultraGrid.BeginUpdate();
                gridRow.Selected = true;
                for (int n = 0; n < childBand.Rows.Count; n++)
                {
                    childBand.Rows[n].Cells["Select"].Value = setSelected;
                }
                gridRow.Selected = false;
                // Commits the cue cells to the data source so the change is seen when the
                // descriptors are read.
                this.scenes_ultraGrid.UpdateData();
                this.scenes_ultraGrid.EndUpdate();
                this.scenes_ultraGrid.Refresh();
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the image list, before the base
        /// form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The band keys "SceneBand" and "CueBand", and the column keys, must
        /// match the strings used by the methods above. Both Select columns are typed bool, which
        /// the (bool) casts depend on. In the scene band only Name and Select are editable; in the
        /// cue band only Select is editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneManagerForm));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SceneBand", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Snapshot");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Start Time");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Duration");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CueBand");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CueBand", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CueIndex");
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("CueBand");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Time");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Select");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CueIndex");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Snapshot");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Start Time");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Duration");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Select");
            this.selectScenes_label = new System.Windows.Forms.Label();
            this.managerType_label = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.sceneCancel_button = new System.Windows.Forms.Button();
            this.sceneApply_button = new System.Windows.Forms.Button();
            this.scenes_ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.scenes_ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.selectDeselectScenes_button = new System.Windows.Forms.Button();
            this.selectDeselectCues_button = new System.Windows.Forms.Button();
            this.importModels_checkBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.scenes_ultraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scenes_ultraDataSource)).BeginInit();
            this.SuspendLayout();
            //
            // selectScenes_label
            //
            this.selectScenes_label.AutoSize = true;
            this.selectScenes_label.Location = new System.Drawing.Point(12, 10);
            this.selectScenes_label.Name = "selectScenes_label";
            this.selectScenes_label.Size = new System.Drawing.Size(106, 15);
            this.selectScenes_label.TabIndex = 0;
            this.selectScenes_label.Text = "Select the scenes to";
            //
            // managerType_label
            //
            this.managerType_label.AutoSize = true;
            this.managerType_label.Location = new System.Drawing.Point(113, 10);
            this.managerType_label.Name = "managerType_label";
            this.managerType_label.Size = new System.Drawing.Size(36, 15);
            this.managerType_label.TabIndex = 1;
            this.managerType_label.Text = "import";
            //
            // imageList
            //
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "telecamera.png");
            //
            // sceneCancel_button
            //
            this.sceneCancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sceneCancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sceneCancel_button.Location = new System.Drawing.Point(527, 493);
            this.sceneCancel_button.Name = "sceneCancel_button";
            this.sceneCancel_button.Size = new System.Drawing.Size(75, 27);
            this.sceneCancel_button.TabIndex = 4;
            this.sceneCancel_button.Text = "Cancel";
            this.sceneCancel_button.UseVisualStyleBackColor = true;
            //
            // sceneApply_button
            //
            this.sceneApply_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sceneApply_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sceneApply_button.Location = new System.Drawing.Point(446, 493);
            this.sceneApply_button.Name = "sceneApply_button";
            this.sceneApply_button.Size = new System.Drawing.Size(75, 27);
            this.sceneApply_button.TabIndex = 5;
            this.sceneApply_button.Text = "Apply";
            this.sceneApply_button.UseVisualStyleBackColor = true;
            //
            // scenes_ultraGrid
            //
            this.scenes_ultraGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scenes_ultraGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.scenes_ultraGrid.DataSource = this.scenes_ultraDataSource;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn9.Header.VisiblePosition = 2;
            ultraGridColumn9.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.scenes_ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.scenes_ultraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.scenes_ultraGrid.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.scenes_ultraGrid.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scenes_ultraGrid.Location = new System.Drawing.Point(15, 29);
            this.scenes_ultraGrid.Name = "scenes_ultraGrid";
            this.scenes_ultraGrid.Size = new System.Drawing.Size(587, 433);
            this.scenes_ultraGrid.TabIndex = 6;
            this.scenes_ultraGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.scenes_ultraGrid_AfterCellUpdate);
            this.scenes_ultraGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.scenes_ultraGrid_CellChange);
            //
            // scenes_ultraDataSource
            //
            ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn2.DataType = typeof(bool);
            ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn3.DataType = typeof(int);
            ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataBand1.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            this.scenes_ultraDataSource.Band.ChildBands.AddRange(new object[] {
            ultraDataBand1});
            ultraDataColumn4.DataType = typeof(System.Drawing.Bitmap);
            ultraDataColumn4.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn6.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn7.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn8.DataType = typeof(bool);
            ultraDataColumn8.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            this.scenes_ultraDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8});
            this.scenes_ultraDataSource.Band.Key = "SceneBand";
            //
            // selectDeselectScenes_button
            //
            this.selectDeselectScenes_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.selectDeselectScenes_button.Location = new System.Drawing.Point(12, 493);
            this.selectDeselectScenes_button.Name = "selectDeselectScenes_button";
            this.selectDeselectScenes_button.Size = new System.Drawing.Size(144, 27);
            this.selectDeselectScenes_button.TabIndex = 7;
            this.selectDeselectScenes_button.Text = "Select/Deselect all scenes";
            this.selectDeselectScenes_button.UseVisualStyleBackColor = true;
            this.selectDeselectScenes_button.Click += new System.EventHandler(this.selectDeselectScenes_button_Click);
            //
            // selectDeselectCues_button
            //
            this.selectDeselectCues_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.selectDeselectCues_button.Location = new System.Drawing.Point(162, 493);
            this.selectDeselectCues_button.Name = "selectDeselectCues_button";
            this.selectDeselectCues_button.Size = new System.Drawing.Size(141, 27);
            this.selectDeselectCues_button.TabIndex = 8;
            this.selectDeselectCues_button.Text = "Select/Deselect all cues";
            this.selectDeselectCues_button.UseVisualStyleBackColor = true;
            this.selectDeselectCues_button.Click += new System.EventHandler(this.selectDeselectCues_button_Click);
            //
            // importModels_checkBox
            //
            this.importModels_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.importModels_checkBox.AutoSize = true;
            this.importModels_checkBox.Location = new System.Drawing.Point(15, 468);
            this.importModels_checkBox.Name = "importModels_checkBox";
            this.importModels_checkBox.Size = new System.Drawing.Size(111, 19);
            this.importModels_checkBox.TabIndex = 9;
            this.importModels_checkBox.Text = "Import models too";
            this.importModels_checkBox.UseVisualStyleBackColor = true;
            //
            // SceneManagerForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 533);
            this.Controls.Add(this.importModels_checkBox);
            this.Controls.Add(this.selectDeselectCues_button);
            this.Controls.Add(this.selectDeselectScenes_button);
            this.Controls.Add(this.scenes_ultraGrid);
            this.Controls.Add(this.sceneApply_button);
            this.Controls.Add(this.sceneCancel_button);
            this.Controls.Add(this.managerType_label);
            this.Controls.Add(this.selectScenes_label);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(539, 357);
            this.Name = "SceneManagerForm";
            this.Text = "Scene Manager";
            this.Load += new System.EventHandler(this.SceneManagerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.scenes_ultraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scenes_ultraDataSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}

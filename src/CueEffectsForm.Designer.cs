namespace DalroTix
{
    partial class CueEffectsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup effectsGroup = new System.Windows.Forms.ListViewGroup("Effects", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup cameraGroup = new System.Windows.Forms.ListViewGroup("Camera", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup sceneSplitGroup = new System.Windows.Forms.ListViewGroup("Scene Split", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup switchModelGroup = new System.Windows.Forms.ListViewGroup("Switch Model", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CueEffectsForm));
            VSDComponents.VSDPropertyContainer propertyContainer = new VSDComponents.VSDPropertyContainer();
            this.cueEffects_listView = new System.Windows.Forms.ListView();
            this.effectsInTheCue_label = new System.Windows.Forms.Label();
            this.selectedEffectInformation_label = new System.Windows.Forms.Label();
            this.fixed_imageList = new System.Windows.Forms.ImageList(this.components);
            this.viewAs_label = new System.Windows.Forms.Label();
            this.largeIcons_radioButton = new System.Windows.Forms.RadioButton();
            this.smallIcons_radioButton = new System.Windows.Forms.RadioButton();
            this.anglePresets_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.anglePreset90_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglePreset45_90_135_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglePreset45_67_90_112_135_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglePreset45_135_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglePreset67_112_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglePreset67_90_112_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cueEffectProperties_vsdPropertyGrid = new VSDComponents.VSDPropertyGrid();
            this.anglePresets_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // cueEffects_listView
            // 
            this.cueEffects_listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            effectsGroup.Header = "Effects";
            effectsGroup.Name = "effects";
            cameraGroup.Header = "Camera";
            cameraGroup.Name = "camera";
            sceneSplitGroup.Header = "Scene Split";
            sceneSplitGroup.Name = "sceneSplit";
            switchModelGroup.Header = "Switch Model";
            switchModelGroup.Name = "switchModel";
            this.cueEffects_listView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            effectsGroup,
            cameraGroup,
            sceneSplitGroup,
            switchModelGroup});
            this.cueEffects_listView.HideSelection = false;
            this.cueEffects_listView.Location = new System.Drawing.Point(12, 55);
            this.cueEffects_listView.Name = "cueEffects_listView";
            this.cueEffects_listView.Size = new System.Drawing.Size(297, 119);
            this.cueEffects_listView.TabIndex = 0;
            this.cueEffects_listView.UseCompatibleStateImageBehavior = false;
            this.cueEffects_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cueEffects_listView_MouseDoubleClick);
            this.cueEffects_listView.SelectedIndexChanged += new System.EventHandler(this.cueEffects_listView_SelectedIndexChanged);
            this.cueEffects_listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cueEffects_listView_KeyDown);
            // 
            // effectsInTheCue_label
            // 
            this.effectsInTheCue_label.AutoSize = true;
            this.effectsInTheCue_label.Location = new System.Drawing.Point(12, 10);
            this.effectsInTheCue_label.Name = "effectsInTheCue_label";
            this.effectsInTheCue_label.Size = new System.Drawing.Size(93, 15);
            this.effectsInTheCue_label.TabIndex = 1;
            this.effectsInTheCue_label.Text = "Effects in the Cue";
            // 
            // selectedEffectInformation_label
            // 
            this.selectedEffectInformation_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.selectedEffectInformation_label.AutoSize = true;
            this.selectedEffectInformation_label.Location = new System.Drawing.Point(12, 179);
            this.selectedEffectInformation_label.Name = "selectedEffectInformation_label";
            this.selectedEffectInformation_label.Size = new System.Drawing.Size(134, 15);
            this.selectedEffectInformation_label.TabIndex = 2;
            this.selectedEffectInformation_label.Text = "Selected effect information";
            // 
            // fixed_imageList
            // 
            this.fixed_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fixed_imageList.ImageStream")));
            this.fixed_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.fixed_imageList.Images.SetKeyName(0, "CreateCamera_128x128.png");
            this.fixed_imageList.Images.SetKeyName(1, "SceneSplit_128x128.png");
            this.fixed_imageList.Images.SetKeyName(2, "SwitchModel_128x128.png");
            this.fixed_imageList.Images.SetKeyName(3, "no_snapshot_available.png");
            // 
            // viewAs_label
            // 
            this.viewAs_label.AutoSize = true;
            this.viewAs_label.Location = new System.Drawing.Point(12, 37);
            this.viewAs_label.Name = "viewAs_label";
            this.viewAs_label.Size = new System.Drawing.Size(48, 15);
            this.viewAs_label.TabIndex = 4;
            this.viewAs_label.Text = "View as:";
            // 
            // largeIcons_radioButton
            // 
            this.largeIcons_radioButton.AutoSize = true;
            this.largeIcons_radioButton.Location = new System.Drawing.Point(203, 35);
            this.largeIcons_radioButton.Name = "largeIcons_radioButton";
            this.largeIcons_radioButton.Size = new System.Drawing.Size(83, 19);
            this.largeIcons_radioButton.TabIndex = 10;
            this.largeIcons_radioButton.Text = "Large Icons";
            this.largeIcons_radioButton.UseVisualStyleBackColor = true;
            this.largeIcons_radioButton.CheckedChanged += new System.EventHandler(this.largeIcons_radioButton_CheckedChanged);
            // 
            // smallIcons_radioButton
            // 
            this.smallIcons_radioButton.AutoSize = true;
            this.smallIcons_radioButton.Checked = true;
            this.smallIcons_radioButton.Location = new System.Drawing.Point(80, 35);
            this.smallIcons_radioButton.Name = "smallIcons_radioButton";
            this.smallIcons_radioButton.Size = new System.Drawing.Size(80, 19);
            this.smallIcons_radioButton.TabIndex = 9;
            this.smallIcons_radioButton.TabStop = true;
            this.smallIcons_radioButton.Text = "Small Icons";
            this.smallIcons_radioButton.UseVisualStyleBackColor = true;
            this.smallIcons_radioButton.CheckedChanged += new System.EventHandler(this.smallIcons_radioButton_CheckedChanged);
            // 
            // anglePresets_contextMenuStrip
            // 
            this.anglePresets_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anglePreset90_toolStripMenuItem,
            this.anglePreset45_90_135_toolStripMenuItem,
            this.anglePreset45_67_90_112_135_toolStripMenuItem,
            this.anglePreset45_135_toolStripMenuItem,
            this.anglePreset67_112_toolStripMenuItem,
            this.anglePreset67_90_112_toolStripMenuItem});
            this.anglePresets_contextMenuStrip.Name = "anglePresets_contextMenuStrip";
            this.anglePresets_contextMenuStrip.Size = new System.Drawing.Size(221, 172);
            // 
            // anglePreset90_toolStripMenuItem
            // 
            this.anglePreset90_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("anglePreset90_toolStripMenuItem.Image")));
            this.anglePreset90_toolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.anglePreset90_toolStripMenuItem.Name = "anglePreset90_toolStripMenuItem";
            this.anglePreset90_toolStripMenuItem.Size = new System.Drawing.Size(220, 28);
            this.anglePreset90_toolStripMenuItem.Text = "90°";
            this.anglePreset90_toolStripMenuItem.Click += new System.EventHandler(this.anglePreset90_toolStripMenuItem_Click);
            // 
            // anglePreset45_90_135_toolStripMenuItem
            // 
            this.anglePreset45_90_135_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("anglePreset45_90_135_toolStripMenuItem.Image")));
            this.anglePreset45_90_135_toolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.anglePreset45_90_135_toolStripMenuItem.Name = "anglePreset45_90_135_toolStripMenuItem";
            this.anglePreset45_90_135_toolStripMenuItem.Size = new System.Drawing.Size(220, 28);
            this.anglePreset45_90_135_toolStripMenuItem.Text = "45-90-135°";
            this.anglePreset45_90_135_toolStripMenuItem.Click += new System.EventHandler(this.anglePreset45_90_135_toolStripMenuItem_Click);
            // 
            // anglePreset45_67_90_112_135_toolStripMenuItem
            // 
            this.anglePreset45_67_90_112_135_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("anglePreset45_67_90_112_135_toolStripMenuItem.Image")));
            this.anglePreset45_67_90_112_135_toolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.anglePreset45_67_90_112_135_toolStripMenuItem.Name = "anglePreset45_67_90_112_135_toolStripMenuItem";
            this.anglePreset45_67_90_112_135_toolStripMenuItem.Size = new System.Drawing.Size(220, 28);
            this.anglePreset45_67_90_112_135_toolStripMenuItem.Text = "45-67-90-112-135°";
            this.anglePreset45_67_90_112_135_toolStripMenuItem.Click += new System.EventHandler(this.anglePreset45_67_90_112_135_toolStripMenuItem_Click);
            // 
            // anglePreset45_135_toolStripMenuItem
            // 
            this.anglePreset45_135_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("anglePreset45_135_toolStripMenuItem.Image")));
            this.anglePreset45_135_toolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.anglePreset45_135_toolStripMenuItem.Name = "anglePreset45_135_toolStripMenuItem";
            this.anglePreset45_135_toolStripMenuItem.Size = new System.Drawing.Size(220, 28);
            this.anglePreset45_135_toolStripMenuItem.Text = "45-135°";
            this.anglePreset45_135_toolStripMenuItem.Click += new System.EventHandler(this.anglePreset45_135_toolStripMenuItem_Click);
            // 
            // anglePreset67_112_toolStripMenuItem
            // 
            this.anglePreset67_112_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("anglePreset67_112_toolStripMenuItem.Image")));
            this.anglePreset67_112_toolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.anglePreset67_112_toolStripMenuItem.Name = "anglePreset67_112_toolStripMenuItem";
            this.anglePreset67_112_toolStripMenuItem.Size = new System.Drawing.Size(220, 28);
            this.anglePreset67_112_toolStripMenuItem.Text = "67-112°";
            this.anglePreset67_112_toolStripMenuItem.Click += new System.EventHandler(this.anglePreset67_112_toolStripMenuItem_Click);
            // 
            // anglePreset67_90_112_toolStripMenuItem
            // 
            this.anglePreset67_90_112_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("anglePreset67_90_112_toolStripMenuItem.Image")));
            this.anglePreset67_90_112_toolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.anglePreset67_90_112_toolStripMenuItem.Name = "anglePreset67_90_112_toolStripMenuItem";
            this.anglePreset67_90_112_toolStripMenuItem.Size = new System.Drawing.Size(220, 28);
            this.anglePreset67_90_112_toolStripMenuItem.Text = "67-90-112°";
            this.anglePreset67_90_112_toolStripMenuItem.Click += new System.EventHandler(this.anglePreset67_90_112_toolStripMenuItem_Click);
            // 
            // cueEffectProperties_vsdPropertyGrid
            // 
            this.cueEffectProperties_vsdPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cueEffectProperties_vsdPropertyGrid.Location = new System.Drawing.Point(12, 197);
            this.cueEffectProperties_vsdPropertyGrid.Name = "cueEffectProperties_vsdPropertyGrid";
            this.cueEffectProperties_vsdPropertyGrid.SelectedObject = propertyContainer;
            this.cueEffectProperties_vsdPropertyGrid.Size = new System.Drawing.Size(297, 207);
            this.cueEffectProperties_vsdPropertyGrid.TabIndex = 3;
            this.cueEffectProperties_vsdPropertyGrid.ToolbarVisible = false;
            this.cueEffectProperties_vsdPropertyGrid.OnInPlaceButtonDown += this.cueEffectProperties_vsdPropertyGrid_OnInPlaceButtonDown;
            this.cueEffectProperties_vsdPropertyGrid.OnValueChanged += this.cueEffectProperties_vsdPropertyGrid_OnValueChanged;
            // 
            // CueEffectsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 417);
            this.Controls.Add(this.smallIcons_radioButton);
            this.Controls.Add(this.largeIcons_radioButton);
            this.Controls.Add(this.viewAs_label);
            this.Controls.Add(this.cueEffectProperties_vsdPropertyGrid);
            this.Controls.Add(this.selectedEffectInformation_label);
            this.Controls.Add(this.effectsInTheCue_label);
            this.Controls.Add(this.cueEffects_listView);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(329, 401);
            this.Name = "CueEffectsForm";
            this.ShowInTaskbar = false;
            this.Text = "Cue Effects";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CueEffectsForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CueEffectsForm_FormClosing);
            this.anglePresets_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView cueEffects_listView;
        private System.Windows.Forms.Label effectsInTheCue_label;
        private System.Windows.Forms.Label selectedEffectInformation_label;
        private VSDComponents.VSDPropertyGrid cueEffectProperties_vsdPropertyGrid;
        private System.Windows.Forms.ImageList fixed_imageList;
        private System.Windows.Forms.Label viewAs_label;
        private System.Windows.Forms.RadioButton largeIcons_radioButton;
        private System.Windows.Forms.RadioButton smallIcons_radioButton;
        private System.Windows.Forms.ContextMenuStrip anglePresets_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem anglePreset90_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anglePreset45_90_135_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anglePreset45_67_90_112_135_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anglePreset45_135_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anglePreset67_112_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anglePreset67_90_112_toolStripMenuItem;
    }
}

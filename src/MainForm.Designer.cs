using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using Localization;
using Infragistics.Win.Misc;

using VSDSupport.WFM;
using VSDComponents;

namespace DalroTix
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the whole window tree. Every container is suspended before children are added and
        /// resumed only at the end, so the nested split containers and tool strips lay out once
        /// with final sizes rather than after each property change. KeyPreview is set so the form's
        /// KeyDown, KeyUp and PreviewKeyDown handlers see keys before the focused child control
        /// does. The designer regenerates this body, so hand edits here can be overwritten.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu_menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.importProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.recentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setStageSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movePositionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotatePositionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uniformVectorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignToCueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPOSFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPOSFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getModelSketchupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scenesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewSceneSplitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSceneSplitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createSceneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importingSceneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportingSceneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importVSDScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportVSDScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectSeparator_toolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.importVSDProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportVSDProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.effectsLibraryWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cueEffectsWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelListWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cueListWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.storyboardPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cuesPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waveformPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediaControlToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowControlToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cameraToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sceneCutToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.producerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createPlayerFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLayoutAsDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dalroTixHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generalTools_toolStrip = new System.Windows.Forms.ToolStrip();
            this.cut_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copy_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.paste_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mediaControlTools_toolStrip = new System.Windows.Forms.ToolStrip();
            this.goToBegin_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.rewind_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.stop_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pause_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.play_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fastForward_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.markCue_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.markEmptyCue_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.viewer_userControl = new System.Windows.Forms.UserControl();
            this.waveform_userControl = new System.Windows.Forms.UserControl();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.fixed_imageList = new System.Windows.Forms.ImageList(this.components);
            this.main_toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.windowControlTools_toolStrip = new System.Windows.Forms.ToolStrip();
            this.bringCueEffectsFormToFront_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.bringEffectsFormToFront_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.bringModelListFormToFront_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.bringCueListFormToFront_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cameraTools_toolStrip = new System.Windows.Forms.ToolStrip();
            this.captureCamera_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeCamera_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.positionTools_toolStrip = new System.Windows.Forms.ToolStrip();
            this.setStageSizeByMeasure_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.positionSelection_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.createPosition_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.renamePosition_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removePosition_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.movePositions_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.rotatePositions_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.uniformVectors_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.showHidePositionNames_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.showHidePositions_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.changeShellParameters_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.sceneCutTools_toolStrip = new System.Windows.Forms.ToolStrip();
            this.createSplit_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeSplit_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.createScene_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.importScene_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.modelTools_toolStrip = new System.Windows.Forms.ToolStrip();
            this.cameraTool_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.frontView_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.leftView_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.topView_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.assignToCue_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.addModel_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.switchToModel_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.googleWarehouse_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.currentSiteCaption_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.currentSite_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.modelFilenameCaption_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.currentModelFilename_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.gridSizeAssignmentCaption_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.currentModelStageSize_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolDescription_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolbar_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterWaveform_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.filterEffectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterCameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterSceneCutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterModelChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterBeamToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleSkyAndTerrain_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.button_restoreCuesPanel = new System.Windows.Forms.Button();
            this.button_restoreWaveformPanel = new System.Windows.Forms.Button();
            this.button_restoreStoryboardPanel = new System.Windows.Forms.Button();
            this.mainMenu_menuStrip.SuspendLayout();
            this.generalTools_toolStrip.SuspendLayout();
            this.mediaControlTools_toolStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.main_toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.main_toolStripContainer.ContentPanel.SuspendLayout();
            this.main_toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.main_toolStripContainer.SuspendLayout();
            this.windowControlTools_toolStrip.SuspendLayout();
            this.cameraTools_toolStrip.SuspendLayout();
            this.positionTools_toolStrip.SuspendLayout();
            this.sceneCutTools_toolStrip.SuspendLayout();
            this.modelTools_toolStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolbar_contextMenuStrip.SuspendLayout();
            this.filterWaveform_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu_menuStrip
            // 
            this.mainMenu_menuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mainMenu_menuStrip.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.mainMenu_menuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.mainMenu_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.projectToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.producerToolStripMenuItem,
            this.layoutToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenu_menuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenu_menuStrip.Name = "mainMenu_menuStrip";
            this.mainMenu_menuStrip.Size = new System.Drawing.Size(742, 24);
            this.mainMenu_menuStrip.TabIndex = 0;
            this.mainMenu_menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripMenuItem1,
            this.importProjectToolStripMenuItem,
            this.exportProjectToolStripMenuItem,
            this.toolStripMenuItem2,
            this.recentFilesToolStripMenuItem,
            this.toolStripSeparator6,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(36, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripMenuItem.Image")));
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripMenuItem.Image")));
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.S)));
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(187, 6);
            // 
            // importProjectToolStripMenuItem
            // 
            this.importProjectToolStripMenuItem.Name = "importProjectToolStripMenuItem";
            this.importProjectToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.importProjectToolStripMenuItem.Text = "Import Project...";
            this.importProjectToolStripMenuItem.Click += new System.EventHandler(this.importProjectToolStripMenuItem_Click);
            // 
            // exportProjectToolStripMenuItem
            // 
            this.exportProjectToolStripMenuItem.Name = "exportProjectToolStripMenuItem";
            this.exportProjectToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.exportProjectToolStripMenuItem.Text = "Export Project...";
            this.exportProjectToolStripMenuItem.Click += new System.EventHandler(this.exportProjectToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(187, 6);
            // 
            // recentFilesToolStripMenuItem
            // 
            this.recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            this.recentFilesToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.recentFilesToolStripMenuItem.Text = "Recent Files";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(187, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("quitToolStripMenuItem.Image")));
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("undoToolStripMenuItem.Image")));
            this.undoToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("redoToolStripMenuItem.Image")));
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
            this.cutToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
            this.pasteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cameraToolStripMenuItem,
            this.positionsToolStripMenuItem,
            this.modelsToolStripMenuItem,
            this.scenesToolStripMenuItem,
            this.scriptToolStripMenuItem,
            this.projectPropertiesToolStripMenuItem,
            this.projectSeparator_toolStripMenuItem,
            this.importVSDProjectToolStripMenuItem,
            this.exportVSDProjectToolStripMenuItem});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.projectToolStripMenuItem.Text = "Project";
            // 
            // cameraToolStripMenuItem
            // 
            this.cameraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.captureToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.cameraToolStripMenuItem.Name = "cameraToolStripMenuItem";
            this.cameraToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.cameraToolStripMenuItem.Text = "Camera";
            // 
            // captureToolStripMenuItem
            // 
            this.captureToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("captureToolStripMenuItem.Image")));
            this.captureToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.captureToolStripMenuItem.Name = "captureToolStripMenuItem";
            this.captureToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C)));
            this.captureToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.captureToolStripMenuItem.Text = "Capture";
            this.captureToolStripMenuItem.Click += new System.EventHandler(this.captureToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeToolStripMenuItem.Image")));
            this.removeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // positionsToolStripMenuItem
            // 
            this.positionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.setStageSizeToolStripMenuItem,
            this.movePositionsToolStripMenuItem,
            this.rotatePositionsToolStripMenuItem,
            this.uniformVectorsToolStripMenuItem});
            this.positionsToolStripMenuItem.Name = "positionsToolStripMenuItem";
            this.positionsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.positionsToolStripMenuItem.Text = "Positions";
            // 
            // addNewToolStripMenuItem
            // 
            this.addNewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addNewToolStripMenuItem.Image")));
            this.addNewToolStripMenuItem.Name = "addNewToolStripMenuItem";
            this.addNewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.P)));
            this.addNewToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.addNewToolStripMenuItem.Text = "Add New";
            this.addNewToolStripMenuItem.Click += new System.EventHandler(this.addNewToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("renameToolStripMenuItem.Image")));
            this.renameToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // setStageSizeToolStripMenuItem
            // 
            this.setStageSizeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("setStageSizeToolStripMenuItem.Image")));
            this.setStageSizeToolStripMenuItem.Name = "setStageSizeToolStripMenuItem";
            this.setStageSizeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.setStageSizeToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.setStageSizeToolStripMenuItem.Text = "Set Stage Size";
            this.setStageSizeToolStripMenuItem.Click += new System.EventHandler(this.setStageSizeToolStripMenuItem_Click);
            // 
            // movePositionsToolStripMenuItem
            // 
            this.movePositionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("movePositionsToolStripMenuItem.Image")));
            this.movePositionsToolStripMenuItem.Name = "movePositionsToolStripMenuItem";
            this.movePositionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.M)));
            this.movePositionsToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.movePositionsToolStripMenuItem.Text = "Move Positions";
            this.movePositionsToolStripMenuItem.Click += new System.EventHandler(this.movePositionsToolStripMenuItem_Click);
            // 
            // rotatePositionsToolStripMenuItem
            // 
            this.rotatePositionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("rotatePositionsToolStripMenuItem.Image")));
            this.rotatePositionsToolStripMenuItem.Name = "rotatePositionsToolStripMenuItem";
            this.rotatePositionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
            this.rotatePositionsToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.rotatePositionsToolStripMenuItem.Text = "Rotate Positions";
            this.rotatePositionsToolStripMenuItem.Click += new System.EventHandler(this.rotatePositionsToolStripMenuItem_Click);
            // 
            // uniformVectorsToolStripMenuItem
            // 
            this.uniformVectorsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uniformVectorsToolStripMenuItem.Image")));
            this.uniformVectorsToolStripMenuItem.Name = "uniformVectorsToolStripMenuItem";
            this.uniformVectorsToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.uniformVectorsToolStripMenuItem.Text = "Uniform Vectors";
            this.uniformVectorsToolStripMenuItem.Click += new System.EventHandler(this.uniformVectorsToolStripMenuItem_Click);
            // 
            // modelsToolStripMenuItem
            // 
            this.modelsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addModelToolStripMenuItem,
            this.removeModelToolStripMenuItem,
            this.switchModelToolStripMenuItem,
            this.assignToCueToolStripMenuItem,
            this.importPOSFileToolStripMenuItem,
            this.exportPOSFileToolStripMenuItem,
            this.getModelSketchupToolStripMenuItem});
            this.modelsToolStripMenuItem.Name = "modelsToolStripMenuItem";
            this.modelsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.modelsToolStripMenuItem.Text = "Models";
            // 
            // addModelToolStripMenuItem
            // 
            this.addModelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addModelToolStripMenuItem.Image")));
            this.addModelToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addModelToolStripMenuItem.Name = "addModelToolStripMenuItem";
            this.addModelToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.M)));
            this.addModelToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.addModelToolStripMenuItem.Text = "Add Model";
            this.addModelToolStripMenuItem.Click += new System.EventHandler(this.addModelToolStripMenuItem_Click);
            // 
            // removeModelToolStripMenuItem
            // 
            this.removeModelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeModelToolStripMenuItem.Image")));
            this.removeModelToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.removeModelToolStripMenuItem.Name = "removeModelToolStripMenuItem";
            this.removeModelToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.removeModelToolStripMenuItem.Text = "Remove Model";
            this.removeModelToolStripMenuItem.Click += new System.EventHandler(this.removeModelToolStripMenuItem_Click);
            // 
            // switchModelToolStripMenuItem
            // 
            this.switchModelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("switchModelToolStripMenuItem.Image")));
            this.switchModelToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.switchModelToolStripMenuItem.Name = "switchModelToolStripMenuItem";
            this.switchModelToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X)));
            this.switchModelToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.switchModelToolStripMenuItem.Text = "Switch Model";
            this.switchModelToolStripMenuItem.Click += new System.EventHandler(this.switchModelToolStripMenuItem_Click);
            // 
            // assignToCueToolStripMenuItem
            // 
            this.assignToCueToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("assignToCueToolStripMenuItem.Image")));
            this.assignToCueToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.assignToCueToolStripMenuItem.Name = "assignToCueToolStripMenuItem";
            this.assignToCueToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A)));
            this.assignToCueToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.assignToCueToolStripMenuItem.Text = "Assign to Cue";
            this.assignToCueToolStripMenuItem.Click += new System.EventHandler(this.assignToCueToolStripMenuItem_Click);
            // 
            // importPOSFileToolStripMenuItem
            // 
            this.importPOSFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importPOSFileToolStripMenuItem.Image")));
            this.importPOSFileToolStripMenuItem.Name = "importPOSFileToolStripMenuItem";
            this.importPOSFileToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.importPOSFileToolStripMenuItem.Text = "Import POS File";
            this.importPOSFileToolStripMenuItem.Click += new System.EventHandler(this.importPOSFileToolStripMenuItem_Click);
            // 
            // exportPOSFileToolStripMenuItem
            // 
            this.exportPOSFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportPOSFileToolStripMenuItem.Image")));
            this.exportPOSFileToolStripMenuItem.Name = "exportPOSFileToolStripMenuItem";
            this.exportPOSFileToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.exportPOSFileToolStripMenuItem.Text = "Export POS File";
            this.exportPOSFileToolStripMenuItem.Click += new System.EventHandler(this.exportPOSFileToolStripMenuItem_Click);
            // 
            // getModelSketchupToolStripMenuItem
            // 
            this.getModelSketchupToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("getModelSketchupToolStripMenuItem.Image")));
            this.getModelSketchupToolStripMenuItem.Name = "getModelSketchupToolStripMenuItem";
            this.getModelSketchupToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.getModelSketchupToolStripMenuItem.Text = "Get Model Sketchup...";
            this.getModelSketchupToolStripMenuItem.Click += new System.EventHandler(this.getModelSketchupToolStripMenuItem_Click);
            // 
            // scenesToolStripMenuItem
            // 
            this.scenesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewSceneSplitToolStripMenuItem,
            this.removeSceneSplitToolStripMenuItem,
            this.createSceneToolStripMenuItem,
            this.importingSceneToolStripMenuItem,
            this.exportingSceneToolStripMenuItem});
            this.scenesToolStripMenuItem.Name = "scenesToolStripMenuItem";
            this.scenesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.scenesToolStripMenuItem.Text = "Scenes";
            // 
            // addNewSceneSplitToolStripMenuItem
            // 
            this.addNewSceneSplitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addNewSceneSplitToolStripMenuItem.Image")));
            this.addNewSceneSplitToolStripMenuItem.Name = "addNewSceneSplitToolStripMenuItem";
            this.addNewSceneSplitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T)));
            this.addNewSceneSplitToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.addNewSceneSplitToolStripMenuItem.Text = "Add New Scene Split";
            this.addNewSceneSplitToolStripMenuItem.Click += new System.EventHandler(this.addNewSceneSplitToolStripMenuItem_Click);
            // 
            // removeSceneSplitToolStripMenuItem
            // 
            this.removeSceneSplitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeSceneSplitToolStripMenuItem.Image")));
            this.removeSceneSplitToolStripMenuItem.Name = "removeSceneSplitToolStripMenuItem";
            this.removeSceneSplitToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.removeSceneSplitToolStripMenuItem.Text = "Remove Scene Split";
            this.removeSceneSplitToolStripMenuItem.Click += new System.EventHandler(this.removeSceneSplitToolStripMenuItem_Click);
            // 
            // createSceneToolStripMenuItem
            // 
            this.createSceneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createSceneToolStripMenuItem.Image")));
            this.createSceneToolStripMenuItem.Name = "createSceneToolStripMenuItem";
            this.createSceneToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.createSceneToolStripMenuItem.Text = "Create Scene";
            this.createSceneToolStripMenuItem.Click += new System.EventHandler(this.createScene_toolStripButton_Click);
            // 
            // importingSceneToolStripMenuItem
            // 
            this.importingSceneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importingSceneToolStripMenuItem.Image")));
            this.importingSceneToolStripMenuItem.Name = "importingSceneToolStripMenuItem";
            this.importingSceneToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.importingSceneToolStripMenuItem.Text = "Importing Scene...";
            this.importingSceneToolStripMenuItem.Click += new System.EventHandler(this.importingSceneToolStripMenuItem_Click);
            // 
            // exportingSceneToolStripMenuItem
            // 
            this.exportingSceneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportingSceneToolStripMenuItem.Image")));
            this.exportingSceneToolStripMenuItem.Name = "exportingSceneToolStripMenuItem";
            this.exportingSceneToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.exportingSceneToolStripMenuItem.Text = "Exporting Scene...";
            this.exportingSceneToolStripMenuItem.Click += new System.EventHandler(this.exportingSceneToolStripMenuItem_Click);
            // 
            // scriptToolStripMenuItem
            // 
            this.scriptToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importVSDScriptToolStripMenuItem,
            this.exportVSDScriptToolStripMenuItem});
            this.scriptToolStripMenuItem.Name = "scriptToolStripMenuItem";
            this.scriptToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.scriptToolStripMenuItem.Text = "Script";
            // 
            // importVSDScriptToolStripMenuItem
            // 
            this.importVSDScriptToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importVSDScriptToolStripMenuItem.Image")));
            this.importVSDScriptToolStripMenuItem.Name = "importVSDScriptToolStripMenuItem";
            this.importVSDScriptToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.importVSDScriptToolStripMenuItem.Text = "Import VSD Script";
            this.importVSDScriptToolStripMenuItem.Click += new System.EventHandler(this.importVSDScriptToolStripMenuItem_Click);
            // 
            // exportVSDScriptToolStripMenuItem
            // 
            this.exportVSDScriptToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportVSDScriptToolStripMenuItem.Image")));
            this.exportVSDScriptToolStripMenuItem.Name = "exportVSDScriptToolStripMenuItem";
            this.exportVSDScriptToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.exportVSDScriptToolStripMenuItem.Text = "Export VSD Script";
            this.exportVSDScriptToolStripMenuItem.Click += new System.EventHandler(this.exportVSDScriptToolStripMenuItem_Click);
            // 
            // projectPropertiesToolStripMenuItem
            // 
            this.projectPropertiesToolStripMenuItem.Name = "projectPropertiesToolStripMenuItem";
            this.projectPropertiesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.P)));
            this.projectPropertiesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.projectPropertiesToolStripMenuItem.Text = "Project Properties...";
            this.projectPropertiesToolStripMenuItem.Click += new System.EventHandler(this.projectPropertiesToolStripMenuItem_Click);
            // 
            // projectSeparator_toolStripMenuItem
            // 
            this.projectSeparator_toolStripMenuItem.Name = "projectSeparator_toolStripMenuItem";
            this.projectSeparator_toolStripMenuItem.Size = new System.Drawing.Size(210, 6);
            // 
            // importVSDProjectToolStripMenuItem
            // 
            this.importVSDProjectToolStripMenuItem.Name = "importVSDProjectToolStripMenuItem";
            this.importVSDProjectToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.importVSDProjectToolStripMenuItem.Text = "Import VSD Project...";
            this.importVSDProjectToolStripMenuItem.Click += new System.EventHandler(this.importVSDProjectToolStripMenuItem_Click);
            // 
            // exportVSDProjectToolStripMenuItem
            // 
            this.exportVSDProjectToolStripMenuItem.Name = "exportVSDProjectToolStripMenuItem";
            this.exportVSDProjectToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.exportVSDProjectToolStripMenuItem.Text = "Export VSD Project...";
            this.exportVSDProjectToolStripMenuItem.Click += new System.EventHandler(this.exportVSDProjectToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windowsToolStripMenuItem,
            this.panelsToolStripMenuItem,
            this.toolbarsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // windowsToolStripMenuItem
            // 
            this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.effectsLibraryWindowToolStripMenuItem,
            this.cueEffectsWindowToolStripMenuItem,
            this.modelListWindowToolStripMenuItem,
            this.cueListWindowToolStripMenuItem});
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.windowsToolStripMenuItem.Text = "Windows";
            // 
            // effectsLibraryWindowToolStripMenuItem
            // 
            this.effectsLibraryWindowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("effectsLibraryWindowToolStripMenuItem.Image")));
            this.effectsLibraryWindowToolStripMenuItem.Name = "effectsLibraryWindowToolStripMenuItem";
            this.effectsLibraryWindowToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.effectsLibraryWindowToolStripMenuItem.Text = "Effects Library Window";
            this.effectsLibraryWindowToolStripMenuItem.Click += new System.EventHandler(this.effectsLibraryWindowToolStripMenuItem_Click);
            // 
            // cueEffectsWindowToolStripMenuItem
            // 
            this.cueEffectsWindowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cueEffectsWindowToolStripMenuItem.Image")));
            this.cueEffectsWindowToolStripMenuItem.Name = "cueEffectsWindowToolStripMenuItem";
            this.cueEffectsWindowToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.cueEffectsWindowToolStripMenuItem.Text = "Cue Effects Window";
            this.cueEffectsWindowToolStripMenuItem.Click += new System.EventHandler(this.cueEffectsWindowToolStripMenuItem_Click);
            // 
            // modelListWindowToolStripMenuItem
            // 
            this.modelListWindowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("modelListWindowToolStripMenuItem.Image")));
            this.modelListWindowToolStripMenuItem.Name = "modelListWindowToolStripMenuItem";
            this.modelListWindowToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.modelListWindowToolStripMenuItem.Text = "Model List Window";
            this.modelListWindowToolStripMenuItem.Click += new System.EventHandler(this.modelListWindowToolStripMenuItem_Click);
            // 
            // cueListWindowToolStripMenuItem
            // 
            this.cueListWindowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cueListWindowToolStripMenuItem.Image")));
            this.cueListWindowToolStripMenuItem.Name = "cueListWindowToolStripMenuItem";
            this.cueListWindowToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.cueListWindowToolStripMenuItem.Text = "Cue List Window";
            this.cueListWindowToolStripMenuItem.Click += new System.EventHandler(this.cueListWindowToolStripMenuItem_Click);
            // 
            // panelsToolStripMenuItem
            // 
            this.panelsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.storyboardPanelToolStripMenuItem,
            this.cuesPanelToolStripMenuItem,
            this.waveformPanelToolStripMenuItem});
            this.panelsToolStripMenuItem.Name = "panelsToolStripMenuItem";
            this.panelsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.panelsToolStripMenuItem.Text = "Panels";
            // 
            // storyboardPanelToolStripMenuItem
            // 
            this.storyboardPanelToolStripMenuItem.Name = "storyboardPanelToolStripMenuItem";
            this.storyboardPanelToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.storyboardPanelToolStripMenuItem.Text = "Storyboard Panel";
            this.storyboardPanelToolStripMenuItem.Click += new System.EventHandler(this.storyboardPanelToolStripMenuItem_Click);
            // 
            // cuesPanelToolStripMenuItem
            // 
            this.cuesPanelToolStripMenuItem.Checked = true;
            this.cuesPanelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cuesPanelToolStripMenuItem.Name = "cuesPanelToolStripMenuItem";
            this.cuesPanelToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.cuesPanelToolStripMenuItem.Text = "Cues Panel";
            this.cuesPanelToolStripMenuItem.Click += new System.EventHandler(this.cuesPanelToolStripMenuItem_Click);
            // 
            // waveformPanelToolStripMenuItem
            // 
            this.waveformPanelToolStripMenuItem.Checked = true;
            this.waveformPanelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.waveformPanelToolStripMenuItem.Name = "waveformPanelToolStripMenuItem";
            this.waveformPanelToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.waveformPanelToolStripMenuItem.Text = "Waveform Panel";
            this.waveformPanelToolStripMenuItem.Click += new System.EventHandler(this.waveformPanelToolStripMenuItem_Click);
            // 
            // toolbarsToolStripMenuItem
            // 
            this.toolbarsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generalToolsToolStripMenuItem,
            this.mediaControlToolsToolStripMenuItem,
            this.windowControlToolsToolStripMenuItem,
            this.positionToolsToolStripMenuItem,
            this.cameraToolsToolStripMenuItem,
            this.sceneCutToolsToolStripMenuItem,
            this.modelToolsToolStripMenuItem});
            this.toolbarsToolStripMenuItem.Name = "toolbarsToolStripMenuItem";
            this.toolbarsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.toolbarsToolStripMenuItem.Text = "Toolbars";
            // 
            // generalToolsToolStripMenuItem
            // 
            this.generalToolsToolStripMenuItem.Checked = true;
            this.generalToolsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.generalToolsToolStripMenuItem.Name = "generalToolsToolStripMenuItem";
            this.generalToolsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.generalToolsToolStripMenuItem.Text = "General Tools";
            this.generalToolsToolStripMenuItem.Click += new System.EventHandler(this.generalToolsToolStripMenuItem_Click);
            // 
            // mediaControlToolsToolStripMenuItem
            // 
            this.mediaControlToolsToolStripMenuItem.Checked = true;
            this.mediaControlToolsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mediaControlToolsToolStripMenuItem.Name = "mediaControlToolsToolStripMenuItem";
            this.mediaControlToolsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.mediaControlToolsToolStripMenuItem.Text = "Media Control Tools";
            this.mediaControlToolsToolStripMenuItem.Click += new System.EventHandler(this.mediaControlToolsToolStripMenuItem_Click);
            // 
            // windowControlToolsToolStripMenuItem
            // 
            this.windowControlToolsToolStripMenuItem.Checked = true;
            this.windowControlToolsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.windowControlToolsToolStripMenuItem.Name = "windowControlToolsToolStripMenuItem";
            this.windowControlToolsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.windowControlToolsToolStripMenuItem.Text = "Window Control Tools";
            this.windowControlToolsToolStripMenuItem.Click += new System.EventHandler(this.windowControlToolsToolStripMenuItem_Click);
            // 
            // positionToolsToolStripMenuItem
            // 
            this.positionToolsToolStripMenuItem.Checked = true;
            this.positionToolsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.positionToolsToolStripMenuItem.Name = "positionToolsToolStripMenuItem";
            this.positionToolsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.positionToolsToolStripMenuItem.Text = "Position Tools";
            this.positionToolsToolStripMenuItem.Click += new System.EventHandler(this.positionToolsToolStripMenuItem_Click);
            // 
            // cameraToolsToolStripMenuItem
            // 
            this.cameraToolsToolStripMenuItem.Name = "cameraToolsToolStripMenuItem";
            this.cameraToolsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.cameraToolsToolStripMenuItem.Text = "Camera Tools";
            this.cameraToolsToolStripMenuItem.Click += new System.EventHandler(this.cameraToolsToolStripMenuItem_Click);
            // 
            // sceneCutToolsToolStripMenuItem
            // 
            this.sceneCutToolsToolStripMenuItem.Name = "sceneCutToolsToolStripMenuItem";
            this.sceneCutToolsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.sceneCutToolsToolStripMenuItem.Text = "Scene Cut Tools";
            this.sceneCutToolsToolStripMenuItem.Click += new System.EventHandler(this.sceneCutToolsToolStripMenuItem_Click);
            // 
            // modelToolsToolStripMenuItem
            // 
            this.modelToolsToolStripMenuItem.Name = "modelToolsToolStripMenuItem";
            this.modelToolsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.modelToolsToolStripMenuItem.Text = "Model Tools";
            this.modelToolsToolStripMenuItem.Click += new System.EventHandler(this.modelToolsToolStripMenuItem_Click);
            // 
            // producerToolStripMenuItem
            // 
            this.producerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPlayerFileToolStripMenuItem,
            this.createVideoToolStripMenuItem});
            this.producerToolStripMenuItem.Name = "producerToolStripMenuItem";
            this.producerToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.producerToolStripMenuItem.Text = "Producer";
            // 
            // createPlayerFileToolStripMenuItem
            // 
            this.createPlayerFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createPlayerFileToolStripMenuItem.Image")));
            this.createPlayerFileToolStripMenuItem.Name = "createPlayerFileToolStripMenuItem";
            this.createPlayerFileToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.createPlayerFileToolStripMenuItem.Text = "Create Player File...";
            this.createPlayerFileToolStripMenuItem.Click += new System.EventHandler(this.createPlayerFileToolStripMenuItem_Click);
            // 
            // createVideoToolStripMenuItem
            // 
            this.createVideoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createVideoToolStripMenuItem.Image")));
            this.createVideoToolStripMenuItem.Name = "createVideoToolStripMenuItem";
            this.createVideoToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.createVideoToolStripMenuItem.Text = "Create Video...";
            this.createVideoToolStripMenuItem.Click += new System.EventHandler(this.createVideoToolStripMenuItem_Click);
            // 
            // layoutToolStripMenuItem
            // 
            this.layoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadLayoutToolStripMenuItem,
            this.saveLayoutToolStripMenuItem,
            this.saveLayoutAsDefaultToolStripMenuItem});
            this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
            this.layoutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.layoutToolStripMenuItem.Text = "Layout";
            // 
            // loadLayoutToolStripMenuItem
            // 
            this.loadLayoutToolStripMenuItem.Name = "loadLayoutToolStripMenuItem";
            this.loadLayoutToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.loadLayoutToolStripMenuItem.Text = "Load Layout";
            this.loadLayoutToolStripMenuItem.Click += new System.EventHandler(this.loadLayoutToolStripMenuItem_Click);
            // 
            // saveLayoutToolStripMenuItem
            // 
            this.saveLayoutToolStripMenuItem.Name = "saveLayoutToolStripMenuItem";
            this.saveLayoutToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.saveLayoutToolStripMenuItem.Text = "Save Layout";
            this.saveLayoutToolStripMenuItem.Click += new System.EventHandler(this.saveLayoutToolStripMenuItem_Click);
            // 
            // saveLayoutAsDefaultToolStripMenuItem
            // 
            this.saveLayoutAsDefaultToolStripMenuItem.Name = "saveLayoutAsDefaultToolStripMenuItem";
            this.saveLayoutAsDefaultToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.saveLayoutAsDefaultToolStripMenuItem.Text = "Save Layout as default";
            this.saveLayoutAsDefaultToolStripMenuItem.Click += new System.EventHandler(this.saveLayoutAsDefaultToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dalroTixHelpToolStripMenuItem,
            this.projectWizardToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // dalroTixHelpToolStripMenuItem
            // 
            this.dalroTixHelpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dalroTixHelpToolStripMenuItem.Image")));
            this.dalroTixHelpToolStripMenuItem.Name = "dalroTixHelpToolStripMenuItem";
            this.dalroTixHelpToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.dalroTixHelpToolStripMenuItem.Text = "PyroCreator 4D Help";
            this.dalroTixHelpToolStripMenuItem.Click += new System.EventHandler(this.dalroTixHelpToolStripMenuItem_Click);
            // 
            // projectWizardToolStripMenuItem
            // 
            this.projectWizardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("projectWizardToolStripMenuItem.Image")));
            this.projectWizardToolStripMenuItem.Name = "projectWizardToolStripMenuItem";
            this.projectWizardToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.projectWizardToolStripMenuItem.Text = "Project Wizard...";
            this.projectWizardToolStripMenuItem.Click += new System.EventHandler(this.projectWizardToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // generalTools_toolStrip
            // 
            this.generalTools_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.generalTools_toolStrip.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.generalTools_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cut_toolStripButton,
            this.copy_toolStripButton,
            this.paste_toolStripButton,
            this.toolStripSeparator1});
            this.generalTools_toolStrip.Location = new System.Drawing.Point(346, 0);
            this.generalTools_toolStrip.Name = "generalTools_toolStrip";
            this.generalTools_toolStrip.Size = new System.Drawing.Size(87, 25);
            this.generalTools_toolStrip.TabIndex = 1;
            this.generalTools_toolStrip.Text = "toolStrip1";
            // 
            // cut_toolStripButton
            // 
            this.cut_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cut_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("cut_toolStripButton.Image")));
            this.cut_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cut_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cut_toolStripButton.Name = "cut_toolStripButton";
            this.cut_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.cut_toolStripButton.Text = "Cut";
            this.cut_toolStripButton.Click += new System.EventHandler(this.cut_toolStripButton_Click);
            // 
            // copy_toolStripButton
            // 
            this.copy_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copy_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copy_toolStripButton.Image")));
            this.copy_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.copy_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copy_toolStripButton.Name = "copy_toolStripButton";
            this.copy_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.copy_toolStripButton.Text = "Copy";
            this.copy_toolStripButton.Click += new System.EventHandler(this.copy_toolStripButton_Click);
            // 
            // paste_toolStripButton
            // 
            this.paste_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.paste_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("paste_toolStripButton.Image")));
            this.paste_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.paste_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.paste_toolStripButton.Name = "paste_toolStripButton";
            this.paste_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.paste_toolStripButton.Text = "Paste";
            this.paste_toolStripButton.Click += new System.EventHandler(this.paste_toolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // mediaControlTools_toolStrip
            // 
            this.mediaControlTools_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mediaControlTools_toolStrip.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.mediaControlTools_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goToBegin_toolStripButton,
            this.rewind_toolStripButton,
            this.stop_toolStripButton,
            this.pause_toolStripButton,
            this.play_toolStripButton,
            this.fastForward_toolStripButton,
            this.markCue_toolStripButton,
            this.markEmptyCue_toolStripButton,
            this.toolStripSeparator10});
            this.mediaControlTools_toolStrip.Location = new System.Drawing.Point(3, 0);
            this.mediaControlTools_toolStrip.Name = "mediaControlTools_toolStrip";
            this.mediaControlTools_toolStrip.Size = new System.Drawing.Size(202, 25);
            this.mediaControlTools_toolStrip.TabIndex = 2;
            this.mediaControlTools_toolStrip.Text = "toolStrip2";
            // 
            // goToBegin_toolStripButton
            // 
            this.goToBegin_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.goToBegin_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("goToBegin_toolStripButton.Image")));
            this.goToBegin_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.goToBegin_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.goToBegin_toolStripButton.Name = "goToBegin_toolStripButton";
            this.goToBegin_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.goToBegin_toolStripButton.Text = "Go To Begin";
            this.goToBegin_toolStripButton.Click += new System.EventHandler(this.goToBegin_toolStripButton_Click);
            // 
            // rewind_toolStripButton
            // 
            this.rewind_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rewind_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("rewind_toolStripButton.Image")));
            this.rewind_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rewind_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rewind_toolStripButton.Name = "rewind_toolStripButton";
            this.rewind_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.rewind_toolStripButton.Text = "Rewind 5 seconds";
            this.rewind_toolStripButton.Click += new System.EventHandler(this.rewind_toolStripButton_Click);
            // 
            // stop_toolStripButton
            // 
            this.stop_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stop_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("stop_toolStripButton.Image")));
            this.stop_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.stop_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stop_toolStripButton.Name = "stop_toolStripButton";
            this.stop_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.stop_toolStripButton.Text = "Stop";
            this.stop_toolStripButton.Click += new System.EventHandler(this.stop_toolStripButton_Click);
            // 
            // pause_toolStripButton
            // 
            this.pause_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pause_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("pause_toolStripButton.Image")));
            this.pause_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pause_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pause_toolStripButton.Name = "pause_toolStripButton";
            this.pause_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.pause_toolStripButton.Text = "Pause";
            this.pause_toolStripButton.Click += new System.EventHandler(this.pause_toolStripButton_Click);
            // 
            // play_toolStripButton
            // 
            this.play_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.play_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("play_toolStripButton.Image")));
            this.play_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.play_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.play_toolStripButton.Name = "play_toolStripButton";
            this.play_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.play_toolStripButton.Text = "Play";
            this.play_toolStripButton.Click += new System.EventHandler(this.play_toolStripButton_Click);
            // 
            // fastForward_toolStripButton
            // 
            this.fastForward_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fastForward_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("fastForward_toolStripButton.Image")));
            this.fastForward_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fastForward_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fastForward_toolStripButton.Name = "fastForward_toolStripButton";
            this.fastForward_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.fastForward_toolStripButton.Text = "Forward 5 seconds";
            this.fastForward_toolStripButton.Click += new System.EventHandler(this.fastForward_toolStripButton_Click);
            // 
            // markCue_toolStripButton
            // 
            this.markCue_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.markCue_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("markCue_toolStripButton.Image")));
            this.markCue_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.markCue_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.markCue_toolStripButton.Name = "markCue_toolStripButton";
            this.markCue_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.markCue_toolStripButton.Text = "Mark Cue";
            this.markCue_toolStripButton.Click += new System.EventHandler(this.markCue_toolStripButton_Click);
            // 
            // markEmptyCue_toolStripButton
            // 
            this.markEmptyCue_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.markEmptyCue_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("markEmptyCue_toolStripButton.Image")));
            this.markEmptyCue_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.markEmptyCue_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.markEmptyCue_toolStripButton.Name = "markEmptyCue_toolStripButton";
            this.markEmptyCue_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.markEmptyCue_toolStripButton.Text = "Mark Cue";
            this.markEmptyCue_toolStripButton.Click += new System.EventHandler(this.markEmptyCue_toolStripButton_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1MinSize = 40;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Blue;
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainer1_Panel2_MouseMove);
            this.splitContainer1.Panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer1_Panel2_MouseDown);
            this.splitContainer1.Panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainer1_Panel2_MouseUp);
            this.splitContainer1.Panel2.SizeChanged += new System.EventHandler(this.splitContainer1_Panel2_SizeChanged);
            this.splitContainer1.Panel2MinSize = 40;
            this.splitContainer1.Size = new System.Drawing.Size(742, 404);
            this.splitContainer1.SplitterDistance = 297;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 3;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel1MinSize = 40;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.splitContainer2.Panel2.Controls.Add(this.waveform_userControl);
            this.splitContainer2.Panel2MinSize = 40;
            this.splitContainer2.Size = new System.Drawing.Size(742, 297);
            this.splitContainer2.SplitterDistance = 217;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.AllowDrop = true;
            this.splitContainer3.Panel1.BackColor = System.Drawing.Color.Black;
            this.splitContainer3.Panel1.Controls.Add(this.button_restoreStoryboardPanel);
            this.splitContainer3.Panel1.Controls.Add(this.button_restoreWaveformPanel);
            this.splitContainer3.Panel1.Controls.Add(this.button_restoreCuesPanel);
            this.splitContainer3.Panel1.Controls.Add(this.viewer_userControl);
            this.splitContainer3.Panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainer3_Panel1_MouseMove);
            this.splitContainer3.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer3_Panel1_MouseDown);
            this.splitContainer3.Panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainer3_Panel1_MouseUp);
            this.splitContainer3.Panel1.SizeChanged += new System.EventHandler(this.splitContainer3_Panel1_SizeChanged);
            this.splitContainer3.Panel1MinSize = 40;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.BackColor = System.Drawing.Color.Blue;
            this.splitContainer3.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer3_Panel2_Paint);
            this.splitContainer3.Panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainer3_Panel2_MouseMove);
            this.splitContainer3.Panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer3_Panel2_MouseDown);
            this.splitContainer3.Panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainer3_Panel2_MouseUp);
            this.splitContainer3.Panel2.SizeChanged += new System.EventHandler(this.splitContainer3_Panel2_SizeChanged);
            this.splitContainer3.Panel2Collapsed = true;
            this.splitContainer3.Panel2MinSize = 40;
            this.splitContainer3.Size = new System.Drawing.Size(742, 217);
            this.splitContainer3.SplitterDistance = 132;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            // 
            // viewer_userControl
            // 
            this.viewer_userControl.AllowDrop = true;
            this.viewer_userControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewer_userControl.Location = new System.Drawing.Point(0, 0);
            this.viewer_userControl.Name = "viewer_userControl";
            this.viewer_userControl.Size = new System.Drawing.Size(738, 213);
            this.viewer_userControl.TabIndex = 0;
            this.viewer_userControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainer3_Panel1_MouseMove);
            this.viewer_userControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.viewer_userControl_DragDrop);
            this.viewer_userControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer3_Panel1_MouseDown);
            this.viewer_userControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainer3_Panel1_MouseUp);
            this.viewer_userControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.viewer_userControl_DragEnter);
            this.viewer_userControl.SizeChanged += new System.EventHandler(this.viewer_userControl_SizeChanged);
            // 
            // waveform_userControl
            // 
            this.waveform_userControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waveform_userControl.Location = new System.Drawing.Point(0, 0);
            this.waveform_userControl.Name = "waveform_userControl";
            this.waveform_userControl.Size = new System.Drawing.Size(738, 71);
            this.waveform_userControl.TabIndex = 0;
            this.waveform_userControl.DoubleClick += new System.EventHandler(this.waveform_userControl_DoubleClick);
            this.waveform_userControl.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer2_Panel2_Paint);
            this.waveform_userControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainer2_Panel2_MouseMove);
            this.waveform_userControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer2_Panel2_MouseDown);
            this.waveform_userControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainer2_Panel2_MouseUp);
            this.waveform_userControl.SizeChanged += new System.EventHandler(this.splitContainer2_Panel2_SizeChanged);
            // 
            // timer
            // 
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // fixed_imageList
            // 
            this.fixed_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fixed_imageList.ImageStream")));
            this.fixed_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.fixed_imageList.Images.SetKeyName(0, "telecamera.png");
            this.fixed_imageList.Images.SetKeyName(1, "SceneSplit.png");
            // 
            // main_toolStripContainer
            // 
            // 
            // main_toolStripContainer.BottomToolStripPanel
            // 
            this.main_toolStripContainer.BottomToolStripPanel.Controls.Add(this.mediaControlTools_toolStrip);
            this.main_toolStripContainer.BottomToolStripPanel.Controls.Add(this.windowControlTools_toolStrip);
            this.main_toolStripContainer.BottomToolStripPanel.Controls.Add(this.generalTools_toolStrip);
            this.main_toolStripContainer.BottomToolStripPanel.Controls.Add(this.cameraTools_toolStrip);
            this.main_toolStripContainer.BottomToolStripPanel.Controls.Add(this.positionTools_toolStrip);
            this.main_toolStripContainer.BottomToolStripPanel.Controls.Add(this.sceneCutTools_toolStrip);
            this.main_toolStripContainer.BottomToolStripPanel.Controls.Add(this.modelTools_toolStrip);
            this.main_toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // main_toolStripContainer.ContentPanel
            // 
            this.main_toolStripContainer.ContentPanel.Controls.Add(this.splitContainer1);
            this.main_toolStripContainer.ContentPanel.Size = new System.Drawing.Size(742, 404);
            this.main_toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main_toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.main_toolStripContainer.Name = "main_toolStripContainer";
            this.main_toolStripContainer.Size = new System.Drawing.Size(742, 500);
            this.main_toolStripContainer.TabIndex = 4;
            this.main_toolStripContainer.Text = "toolStripContainer1";
            // 
            // main_toolStripContainer.TopToolStripPanel
            // 
            this.main_toolStripContainer.TopToolStripPanel.Controls.Add(this.mainMenu_menuStrip);
            // 
            // windowControlTools_toolStrip
            // 
            this.windowControlTools_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.windowControlTools_toolStrip.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.windowControlTools_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bringCueEffectsFormToFront_toolStripButton,
            this.bringEffectsFormToFront_toolStripButton,
            this.bringModelListFormToFront_toolStripButton,
            this.bringCueListFormToFront_toolStripButton,
            this.toolStripSeparator9});
            this.windowControlTools_toolStrip.Location = new System.Drawing.Point(205, 0);
            this.windowControlTools_toolStrip.Name = "windowControlTools_toolStrip";
            this.windowControlTools_toolStrip.Size = new System.Drawing.Size(110, 25);
            this.windowControlTools_toolStrip.TabIndex = 3;
            // 
            // bringCueEffectsFormToFront_toolStripButton
            // 
            this.bringCueEffectsFormToFront_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bringCueEffectsFormToFront_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("bringCueEffectsFormToFront_toolStripButton.Image")));
            this.bringCueEffectsFormToFront_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bringCueEffectsFormToFront_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bringCueEffectsFormToFront_toolStripButton.Name = "bringCueEffectsFormToFront_toolStripButton";
            this.bringCueEffectsFormToFront_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.bringCueEffectsFormToFront_toolStripButton.Text = "Show/Hide Cue Effects Form";
            this.bringCueEffectsFormToFront_toolStripButton.Click += new System.EventHandler(this.bringCueEffectsFormToFront_toolStripButton_Click);
            // 
            // bringEffectsFormToFront_toolStripButton
            // 
            this.bringEffectsFormToFront_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bringEffectsFormToFront_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("bringEffectsFormToFront_toolStripButton.Image")));
            this.bringEffectsFormToFront_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bringEffectsFormToFront_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bringEffectsFormToFront_toolStripButton.Name = "bringEffectsFormToFront_toolStripButton";
            this.bringEffectsFormToFront_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.bringEffectsFormToFront_toolStripButton.Text = "Show/Hide Effects Form";
            this.bringEffectsFormToFront_toolStripButton.Click += new System.EventHandler(this.bringEffectsFormToFront_toolStripButton_Click);
            // 
            // bringModelListFormToFront_toolStripButton
            // 
            this.bringModelListFormToFront_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bringModelListFormToFront_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("bringModelListFormToFront_toolStripButton.Image")));
            this.bringModelListFormToFront_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bringModelListFormToFront_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bringModelListFormToFront_toolStripButton.Name = "bringModelListFormToFront_toolStripButton";
            this.bringModelListFormToFront_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.bringModelListFormToFront_toolStripButton.Text = "Show/Hide Model List Form";
            this.bringModelListFormToFront_toolStripButton.Click += new System.EventHandler(this.bringModelListFormToFront_toolStripButton_Click);
            // 
            // bringCueListFormToFront_toolStripButton
            // 
            this.bringCueListFormToFront_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bringCueListFormToFront_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("bringCueListFormToFront_toolStripButton.Image")));
            this.bringCueListFormToFront_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bringCueListFormToFront_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bringCueListFormToFront_toolStripButton.Name = "bringCueListFormToFront_toolStripButton";
            this.bringCueListFormToFront_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.bringCueListFormToFront_toolStripButton.Text = "Show/Hide Script Table Form";
            this.bringCueListFormToFront_toolStripButton.Click += new System.EventHandler(this.bringCueListFormToFront_toolStripButton_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // cameraTools_toolStrip
            // 
            this.cameraTools_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.cameraTools_toolStrip.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.cameraTools_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.captureCamera_toolStripButton,
            this.removeCamera_toolStripButton,
            this.toolStripSeparator2});
            this.cameraTools_toolStrip.Location = new System.Drawing.Point(3, 25);
            this.cameraTools_toolStrip.Name = "cameraTools_toolStrip";
            this.cameraTools_toolStrip.Size = new System.Drawing.Size(64, 25);
            this.cameraTools_toolStrip.TabIndex = 4;
            // 
            // captureCamera_toolStripButton
            // 
            this.captureCamera_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.captureCamera_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("captureCamera_toolStripButton.Image")));
            this.captureCamera_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.captureCamera_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.captureCamera_toolStripButton.Name = "captureCamera_toolStripButton";
            this.captureCamera_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.captureCamera_toolStripButton.Text = "Capture Camera";
            this.captureCamera_toolStripButton.Click += new System.EventHandler(this.captureCamera_toolStripButton_Click);
            // 
            // removeCamera_toolStripButton
            // 
            this.removeCamera_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeCamera_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("removeCamera_toolStripButton.Image")));
            this.removeCamera_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.removeCamera_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeCamera_toolStripButton.Name = "removeCamera_toolStripButton";
            this.removeCamera_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.removeCamera_toolStripButton.Text = "Remove Camera";
            this.removeCamera_toolStripButton.Click += new System.EventHandler(this.removeCamera_toolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // positionTools_toolStrip
            // 
            this.positionTools_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.positionTools_toolStrip.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.positionTools_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setStageSizeByMeasure_toolStripButton,
            this.positionSelection_toolStripButton,
            this.createPosition_toolStripButton,
            this.renamePosition_toolStripButton,
            this.removePosition_toolStripButton,
            this.movePositions_toolStripButton,
            this.rotatePositions_toolStripButton,
            this.uniformVectors_toolStripButton,
            this.showHidePositionNames_toolStripButton,
            this.showHidePositions_toolStripButton,
            this.toolStripSeparator3,
            this.changeShellParameters_toolStripButton});
            this.positionTools_toolStrip.Location = new System.Drawing.Point(67, 25);
            this.positionTools_toolStrip.Name = "positionTools_toolStrip";
            this.positionTools_toolStrip.Size = new System.Drawing.Size(271, 25);
            this.positionTools_toolStrip.TabIndex = 5;
            // 
            // setStageSizeByMeasure_toolStripButton
            // 
            this.setStageSizeByMeasure_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.setStageSizeByMeasure_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("setStageSizeByMeasure_toolStripButton.Image")));
            this.setStageSizeByMeasure_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.setStageSizeByMeasure_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.setStageSizeByMeasure_toolStripButton.Name = "setStageSizeByMeasure_toolStripButton";
            this.setStageSizeByMeasure_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.setStageSizeByMeasure_toolStripButton.Text = "Set Stage Size by Measure";
            this.setStageSizeByMeasure_toolStripButton.Click += new System.EventHandler(this.setStageSizeByMeasure_toolStripButton_Click);
            // 
            // positionSelection_toolStripButton
            // 
            this.positionSelection_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.positionSelection_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("positionSelection_toolStripButton.Image")));
            this.positionSelection_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.positionSelection_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.positionSelection_toolStripButton.Name = "positionSelection_toolStripButton";
            this.positionSelection_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.positionSelection_toolStripButton.Text = "Position Selection";
            this.positionSelection_toolStripButton.Click += new System.EventHandler(this.positionSelection_toolStripButton_Click);
            // 
            // createPosition_toolStripButton
            // 
            this.createPosition_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createPosition_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("createPosition_toolStripButton.Image")));
            this.createPosition_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createPosition_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createPosition_toolStripButton.Name = "createPosition_toolStripButton";
            this.createPosition_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.createPosition_toolStripButton.Text = "Create Position";
            this.createPosition_toolStripButton.Click += new System.EventHandler(this.createPosition_toolStripButton_Click);
            // 
            // renamePosition_toolStripButton
            // 
            this.renamePosition_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.renamePosition_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("renamePosition_toolStripButton.Image")));
            this.renamePosition_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.renamePosition_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.renamePosition_toolStripButton.Name = "renamePosition_toolStripButton";
            this.renamePosition_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.renamePosition_toolStripButton.Text = "Rename Position";
            this.renamePosition_toolStripButton.Click += new System.EventHandler(this.renamePosition_toolStripButton_Click);
            // 
            // removePosition_toolStripButton
            // 
            this.removePosition_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removePosition_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("removePosition_toolStripButton.Image")));
            this.removePosition_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.removePosition_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removePosition_toolStripButton.Name = "removePosition_toolStripButton";
            this.removePosition_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.removePosition_toolStripButton.Text = "Remove Position";
            this.removePosition_toolStripButton.Click += new System.EventHandler(this.removePosition_toolStripButton_Click);
            // 
            // movePositions_toolStripButton
            // 
            this.movePositions_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.movePositions_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("movePositions_toolStripButton.Image")));
            this.movePositions_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.movePositions_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.movePositions_toolStripButton.Name = "movePositions_toolStripButton";
            this.movePositions_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.movePositions_toolStripButton.Text = "Move Selected Positions";
            this.movePositions_toolStripButton.Click += new System.EventHandler(this.movePositions_toolStripButton_Click);
            // 
            // rotatePositions_toolStripButton
            // 
            this.rotatePositions_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rotatePositions_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("rotatePositions_toolStripButton.Image")));
            this.rotatePositions_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rotatePositions_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotatePositions_toolStripButton.Name = "rotatePositions_toolStripButton";
            this.rotatePositions_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.rotatePositions_toolStripButton.Text = "Rotate Selected Positions";
            this.rotatePositions_toolStripButton.Click += new System.EventHandler(this.rotatePositions_toolStripButton_Click);
            // 
            // uniformVectors_toolStripButton
            // 
            this.uniformVectors_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.uniformVectors_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("uniformVectors_toolStripButton.Image")));
            this.uniformVectors_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.uniformVectors_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.uniformVectors_toolStripButton.Name = "uniformVectors_toolStripButton";
            this.uniformVectors_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.uniformVectors_toolStripButton.Text = "Uniform selected position vectors";
            this.uniformVectors_toolStripButton.Click += new System.EventHandler(this.uniformVectors_toolStripButton_Click);
            // 
            // showHidePositionNames_toolStripButton
            // 
            this.showHidePositionNames_toolStripButton.Checked = true;
            this.showHidePositionNames_toolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showHidePositionNames_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showHidePositionNames_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("showHidePositionNames_toolStripButton.Image")));
            this.showHidePositionNames_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showHidePositionNames_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showHidePositionNames_toolStripButton.Name = "showHidePositionNames_toolStripButton";
            this.showHidePositionNames_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.showHidePositionNames_toolStripButton.Text = "Show/Hide Position Names";
            this.showHidePositionNames_toolStripButton.Click += new System.EventHandler(this.showHidePositionNames_toolStripButton_Click);
            // 
            // showHidePositions_toolStripButton
            // 
            this.showHidePositions_toolStripButton.Checked = true;
            this.showHidePositions_toolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showHidePositions_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showHidePositions_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("showHidePositions_toolStripButton.Image")));
            this.showHidePositions_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showHidePositions_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showHidePositions_toolStripButton.Name = "showHidePositions_toolStripButton";
            this.showHidePositions_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.showHidePositions_toolStripButton.Text = "Show/Hide Positions";
            this.showHidePositions_toolStripButton.Click += new System.EventHandler(this.showHidePositions_toolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // changeShellParameters_toolStripButton
            // 
            this.changeShellParameters_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.changeShellParameters_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("changeShellParameters_toolStripButton.Image")));
            this.changeShellParameters_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.changeShellParameters_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.changeShellParameters_toolStripButton.Name = "changeShellParameters_toolStripButton";
            this.changeShellParameters_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.changeShellParameters_toolStripButton.Text = "Change Shell Parameters";
            this.changeShellParameters_toolStripButton.Click += new System.EventHandler(this.changeShellParameters_toolStripButton_Click);
            // 
            // sceneCutTools_toolStrip
            // 
            this.sceneCutTools_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.sceneCutTools_toolStrip.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.sceneCutTools_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createSplit_toolStripButton,
            this.removeSplit_toolStripButton,
            this.createScene_toolStripButton,
            this.importScene_toolStripButton,
            this.toolStripSeparator4});
            this.sceneCutTools_toolStrip.Location = new System.Drawing.Point(338, 25);
            this.sceneCutTools_toolStrip.Name = "sceneCutTools_toolStrip";
            this.sceneCutTools_toolStrip.Size = new System.Drawing.Size(110, 25);
            this.sceneCutTools_toolStrip.TabIndex = 6;
            // 
            // createSplit_toolStripButton
            // 
            this.createSplit_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createSplit_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("createSplit_toolStripButton.Image")));
            this.createSplit_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createSplit_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createSplit_toolStripButton.Name = "createSplit_toolStripButton";
            this.createSplit_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.createSplit_toolStripButton.Text = "Create Scene Split";
            this.createSplit_toolStripButton.Click += new System.EventHandler(this.createSplit_toolStripButton_Click);
            // 
            // removeSplit_toolStripButton
            // 
            this.removeSplit_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeSplit_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("removeSplit_toolStripButton.Image")));
            this.removeSplit_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.removeSplit_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeSplit_toolStripButton.Name = "removeSplit_toolStripButton";
            this.removeSplit_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.removeSplit_toolStripButton.Text = "Remove Scene Split";
            this.removeSplit_toolStripButton.Click += new System.EventHandler(this.removeSplit_toolStripButton_Click);
            // 
            // createScene_toolStripButton
            // 
            this.createScene_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createScene_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("createScene_toolStripButton.Image")));
            this.createScene_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createScene_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createScene_toolStripButton.Name = "createScene_toolStripButton";
            this.createScene_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.createScene_toolStripButton.Text = "Create Scene Split";
            this.createScene_toolStripButton.Click += new System.EventHandler(this.createScene_toolStripButton_Click);
            // 
            // importScene_toolStripButton
            // 
            this.importScene_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.importScene_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("importScene_toolStripButton.Image")));
            this.importScene_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.importScene_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importScene_toolStripButton.Name = "importScene_toolStripButton";
            this.importScene_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.importScene_toolStripButton.Text = "Import Scene";
            this.importScene_toolStripButton.Click += new System.EventHandler(this.importScene_toolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // modelTools_toolStrip
            // 
            this.modelTools_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.modelTools_toolStrip.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.modelTools_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cameraTool_toolStripButton,
            this.frontView_toolStripButton,
            this.leftView_toolStripButton,
            this.topView_toolStripButton,
            this.toggleSkyAndTerrain_toolStripButton,
            this.toolStripSeparator7,
            this.assignToCue_toolStripButton,
            this.addModel_toolStripButton,
            this.switchToModel_toolStripButton,
            this.toolStripSeparator5,
            this.googleWarehouse_toolStripButton});
            this.modelTools_toolStrip.Location = new System.Drawing.Point(448, 25);
            this.modelTools_toolStrip.Name = "modelTools_toolStrip";
            this.modelTools_toolStrip.Size = new System.Drawing.Size(231, 25);
            this.modelTools_toolStrip.TabIndex = 7;
            // 
            // cameraTool_toolStripButton
            // 
            this.cameraTool_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cameraTool_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("cameraTool_toolStripButton.Image")));
            this.cameraTool_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cameraTool_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cameraTool_toolStripButton.Name = "cameraTool_toolStripButton";
            this.cameraTool_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.cameraTool_toolStripButton.Text = "Camera Movement";
            this.cameraTool_toolStripButton.Click += new System.EventHandler(this.cameraTool_toolStripButton_Click);
            // 
            // frontView_toolStripButton
            // 
            this.frontView_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.frontView_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("frontView_toolStripButton.Image")));
            this.frontView_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.frontView_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.frontView_toolStripButton.Name = "frontView_toolStripButton";
            this.frontView_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.frontView_toolStripButton.Text = "Front View";
            this.frontView_toolStripButton.Click += new System.EventHandler(this.frontView_toolStripButton_Click);
            // 
            // leftView_toolStripButton
            // 
            this.leftView_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.leftView_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("leftView_toolStripButton.Image")));
            this.leftView_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.leftView_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.leftView_toolStripButton.Name = "leftView_toolStripButton";
            this.leftView_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.leftView_toolStripButton.Text = "Left View";
            this.leftView_toolStripButton.Click += new System.EventHandler(this.leftView_toolStripButton_Click);
            // 
            // topView_toolStripButton
            // 
            this.topView_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.topView_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("topView_toolStripButton.Image")));
            this.topView_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.topView_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.topView_toolStripButton.Name = "topView_toolStripButton";
            this.topView_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.topView_toolStripButton.Text = "Top View";
            this.topView_toolStripButton.Click += new System.EventHandler(this.topView_toolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // assignToCue_toolStripButton
            // 
            this.assignToCue_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.assignToCue_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("assignToCue_toolStripButton.Image")));
            this.assignToCue_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.assignToCue_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.assignToCue_toolStripButton.Name = "assignToCue_toolStripButton";
            this.assignToCue_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.assignToCue_toolStripButton.Text = "Assign model to Cue";
            this.assignToCue_toolStripButton.Click += new System.EventHandler(this.assignToCue_toolStripButton_Click);
            // 
            // addModel_toolStripButton
            // 
            this.addModel_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addModel_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("addModel_toolStripButton.Image")));
            this.addModel_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addModel_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addModel_toolStripButton.Name = "addModel_toolStripButton";
            this.addModel_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.addModel_toolStripButton.Text = "Add new Model";
            this.addModel_toolStripButton.Click += new System.EventHandler(this.addModel_toolStripButton_Click);
            // 
            // switchToModel_toolStripButton
            // 
            this.switchToModel_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.switchToModel_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("switchToModel_toolStripButton.Image")));
            this.switchToModel_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.switchToModel_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.switchToModel_toolStripButton.Name = "switchToModel_toolStripButton";
            this.switchToModel_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.switchToModel_toolStripButton.Text = "Switch to another Model";
            this.switchToModel_toolStripButton.Click += new System.EventHandler(this.switchToModel_toolStripButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // googleWarehouse_toolStripButton
            // 
            this.googleWarehouse_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.googleWarehouse_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("googleWarehouse_toolStripButton.Image")));
            this.googleWarehouse_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.googleWarehouse_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.googleWarehouse_toolStripButton.Name = "googleWarehouse_toolStripButton";
            this.googleWarehouse_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.googleWarehouse_toolStripButton.Text = "Go to Google 3D Warehouse";
            this.googleWarehouse_toolStripButton.Click += new System.EventHandler(this.googleWarehouse_toolStripButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentSiteCaption_toolStripStatusLabel,
            this.currentSite_toolStripStatusLabel,
            this.toolStripStatusLabel2,
            this.modelFilenameCaption_toolStripStatusLabel,
            this.currentModelFilename_toolStripStatusLabel,
            this.toolStripStatusLabel4,
            this.gridSizeAssignmentCaption_toolStripStatusLabel,
            this.currentModelStageSize_toolStripStatusLabel,
            this.toolStripStatusLabel6,
            this.toolDescription_toolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 50);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(742, 22);
            this.statusStrip1.TabIndex = 8;
            // 
            // currentSiteCaption_toolStripStatusLabel
            // 
            this.currentSiteCaption_toolStripStatusLabel.Name = "currentSiteCaption_toolStripStatusLabel";
            this.currentSiteCaption_toolStripStatusLabel.Size = new System.Drawing.Size(67, 17);
            this.currentSiteCaption_toolStripStatusLabel.Text = "Current site:";
            // 
            // currentSite_toolStripStatusLabel
            // 
            this.currentSite_toolStripStatusLabel.Name = "currentSite_toolStripStatusLabel";
            this.currentSite_toolStripStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.currentSite_toolStripStatusLabel.Text = "(none)";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel2.Image")));
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // modelFilenameCaption_toolStripStatusLabel
            // 
            this.modelFilenameCaption_toolStripStatusLabel.Name = "modelFilenameCaption_toolStripStatusLabel";
            this.modelFilenameCaption_toolStripStatusLabel.Size = new System.Drawing.Size(81, 17);
            this.modelFilenameCaption_toolStripStatusLabel.Text = "Model filename:";
            // 
            // currentModelFilename_toolStripStatusLabel
            // 
            this.currentModelFilename_toolStripStatusLabel.AutoToolTip = true;
            this.currentModelFilename_toolStripStatusLabel.Name = "currentModelFilename_toolStripStatusLabel";
            this.currentModelFilename_toolStripStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.currentModelFilename_toolStripStatusLabel.Text = "(none)";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel4.Image")));
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel4.Text = "toolStripStatusLabel2";
            // 
            // gridSizeAssignmentCaption_toolStripStatusLabel
            // 
            this.gridSizeAssignmentCaption_toolStripStatusLabel.Name = "gridSizeAssignmentCaption_toolStripStatusLabel";
            this.gridSizeAssignmentCaption_toolStripStatusLabel.Size = new System.Drawing.Size(112, 17);
            this.gridSizeAssignmentCaption_toolStripStatusLabel.Text = "Grid size assignment:";
            // 
            // currentModelStageSize_toolStripStatusLabel
            // 
            this.currentModelStageSize_toolStripStatusLabel.Name = "currentModelStageSize_toolStripStatusLabel";
            this.currentModelStageSize_toolStripStatusLabel.Size = new System.Drawing.Size(39, 17);
            this.currentModelStageSize_toolStripStatusLabel.Text = "(none)";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel6.Image")));
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel6.Text = "toolStripStatusLabel2";
            // 
            // toolDescription_toolStripStatusLabel
            // 
            this.toolDescription_toolStripStatusLabel.Name = "toolDescription_toolStripStatusLabel";
            this.toolDescription_toolStripStatusLabel.Size = new System.Drawing.Size(64, 17);
            this.toolDescription_toolStripStatusLabel.Text = "                   ";
            // 
            // toolbar_contextMenuStrip
            // 
            this.toolbar_contextMenuStrip.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.toolbar_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideToolStripMenuItem});
            this.toolbar_contextMenuStrip.Name = "toolbar_contextMenuStrip";
            this.toolbar_contextMenuStrip.Size = new System.Drawing.Size(108, 26);
            this.toolbar_contextMenuStrip.Click += new System.EventHandler(this.toolbar_contextMenuStrip_Click);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            // 
            // filterWaveform_contextMenuStrip
            // 
            this.filterWaveform_contextMenuStrip.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.filterWaveform_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterEffectsToolStripMenuItem,
            this.filterCameraToolStripMenuItem,
            this.filterSceneCutToolStripMenuItem,
            this.filterModelChangeToolStripMenuItem,
            this.filterBeamToolStripMenuItem});
            this.filterWaveform_contextMenuStrip.Name = "filterWaveform_contextMenuStrip";
            this.filterWaveform_contextMenuStrip.Size = new System.Drawing.Size(180, 114);
            this.filterWaveform_contextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.filterWaveform_contextMenuStrip_ItemClicked);
            // 
            // filterEffectsToolStripMenuItem
            // 
            this.filterEffectsToolStripMenuItem.Checked = true;
            this.filterEffectsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterEffectsToolStripMenuItem.Name = "filterEffectsToolStripMenuItem";
            this.filterEffectsToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.filterEffectsToolStripMenuItem.Text = "Filter effects";
            // 
            // filterCameraToolStripMenuItem
            // 
            this.filterCameraToolStripMenuItem.Checked = true;
            this.filterCameraToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterCameraToolStripMenuItem.Name = "filterCameraToolStripMenuItem";
            this.filterCameraToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.filterCameraToolStripMenuItem.Text = "Filter camera";
            // 
            // filterSceneCutToolStripMenuItem
            // 
            this.filterSceneCutToolStripMenuItem.Checked = true;
            this.filterSceneCutToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterSceneCutToolStripMenuItem.Name = "filterSceneCutToolStripMenuItem";
            this.filterSceneCutToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.filterSceneCutToolStripMenuItem.Text = "Filter scene cut";
            // 
            // filterModelChangeToolStripMenuItem
            // 
            this.filterModelChangeToolStripMenuItem.Checked = true;
            this.filterModelChangeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterModelChangeToolStripMenuItem.Name = "filterModelChangeToolStripMenuItem";
            this.filterModelChangeToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.filterModelChangeToolStripMenuItem.Text = "Filter model change";
            // 
            // filterBeamToolStripMenuItem
            // 
            this.filterBeamToolStripMenuItem.Checked = true;
            this.filterBeamToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterBeamToolStripMenuItem.Name = "filterBeamToolStripMenuItem";
            this.filterBeamToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.filterBeamToolStripMenuItem.Text = "Filter beam";
            // 
            // toggleSkyAndTerrain_toolStripButton
            // 
            this.toggleSkyAndTerrain_toolStripButton.Checked = true;
            this.toggleSkyAndTerrain_toolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toggleSkyAndTerrain_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleSkyAndTerrain_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toggleSkyAndTerrain_toolStripButton.Image")));
            this.toggleSkyAndTerrain_toolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toggleSkyAndTerrain_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleSkyAndTerrain_toolStripButton.Name = "toggleSkyAndTerrain_toolStripButton";
            this.toggleSkyAndTerrain_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.toggleSkyAndTerrain_toolStripButton.Click += new System.EventHandler(this.toggleSkyAndTerrain_toolStripButton_Click);
            // 
            // button_restoreCuesPanel
            // 
            this.button_restoreCuesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_restoreCuesPanel.Location = new System.Drawing.Point(644, 186);
            this.button_restoreCuesPanel.Name = "button_restoreCuesPanel";
            this.button_restoreCuesPanel.Size = new System.Drawing.Size(24, 24);
            this.button_restoreCuesPanel.TabIndex = 1;
            this.button_restoreCuesPanel.UseVisualStyleBackColor = true;
            this.button_restoreCuesPanel.Visible = false;
            this.button_restoreCuesPanel.Click += new System.EventHandler(this.button_restoreCuesPanel_Click);
            // 
            // button_restoreWaveformPanel
            // 
            this.button_restoreWaveformPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_restoreWaveformPanel.Location = new System.Drawing.Point(674, 186);
            this.button_restoreWaveformPanel.Name = "button_restoreWaveformPanel";
            this.button_restoreWaveformPanel.Size = new System.Drawing.Size(24, 24);
            this.button_restoreWaveformPanel.TabIndex = 2;
            this.button_restoreWaveformPanel.UseVisualStyleBackColor = true;
            this.button_restoreWaveformPanel.Visible = false;
            this.button_restoreWaveformPanel.Click += new System.EventHandler(this.button_restoreWaveformPanel_Click);
            // 
            // button_restoreStoryboardPanel
            // 
            this.button_restoreStoryboardPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_restoreStoryboardPanel.Location = new System.Drawing.Point(704, 186);
            this.button_restoreStoryboardPanel.Name = "button_restoreStoryboardPanel";
            this.button_restoreStoryboardPanel.Size = new System.Drawing.Size(24, 24);
            this.button_restoreStoryboardPanel.TabIndex = 3;
            this.button_restoreStoryboardPanel.UseVisualStyleBackColor = true;
            this.button_restoreStoryboardPanel.Click += new System.EventHandler(this.button_restoreStoryboardPanel_Click);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 500);
            this.Controls.Add(this.main_toolStripContainer);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mainMenu_menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PyroCreator 4D";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MainForm_PreviewKeyDown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.mainMenu_menuStrip.ResumeLayout(false);
            this.mainMenu_menuStrip.PerformLayout();
            this.generalTools_toolStrip.ResumeLayout(false);
            this.generalTools_toolStrip.PerformLayout();
            this.mediaControlTools_toolStrip.ResumeLayout(false);
            this.mediaControlTools_toolStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.main_toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.main_toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.main_toolStripContainer.ContentPanel.ResumeLayout(false);
            this.main_toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.main_toolStripContainer.TopToolStripPanel.PerformLayout();
            this.main_toolStripContainer.ResumeLayout(false);
            this.main_toolStripContainer.PerformLayout();
            this.windowControlTools_toolStrip.ResumeLayout(false);
            this.windowControlTools_toolStrip.PerformLayout();
            this.cameraTools_toolStrip.ResumeLayout(false);
            this.cameraTools_toolStrip.PerformLayout();
            this.positionTools_toolStrip.ResumeLayout(false);
            this.positionTools_toolStrip.PerformLayout();
            this.sceneCutTools_toolStrip.ResumeLayout(false);
            this.sceneCutTools_toolStrip.PerformLayout();
            this.modelTools_toolStrip.ResumeLayout(false);
            this.modelTools_toolStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolbar_contextMenuStrip.ResumeLayout(false);
            this.filterWaveform_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}

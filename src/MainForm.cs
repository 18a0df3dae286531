/*
 * Builds the main editor window and its shared state. The constructor keeps the logger, creates
 * the licensing protection, aliases four split-container panels, localizes the menu and toolbars,
 * and then runs InitForm. InitForm loads or creates the user options and reads the export
 * templates. It then creates the four tool windows with a back-reference to this form, allocates
 * off-screen bitmaps sized to the panels, and starts the show player from the options and the
 * visual configuration. The order matters: the panels are aliased before the bitmaps are sized,
 * the helper pools exist before the first redraws, and the timer starts last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using VSDSupport;
using VSDSupport.VisualCreator;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Localization;
using LicenseValidator;
using log4net;

namespace DalroTix {
	public partial class MainForm : System.Windows.Forms.Form {
		/// <summary>
		/// Set by the constructor and handed to UnlockingCodeProtection, so this form and the
		/// protection object write to the same logger.
		/// </summary>
		public ILog Log;

		/// <summary>
		/// Aliases to split-container panels, assigned in the constructor before InitForm runs:
		/// viewer is splitContainer3.Panel1, storyboard is splitContainer3.Panel2, waveform is
		/// splitContainer2.Panel2 and cues is splitContainer1.Panel2. InitForm reads their client
		/// sizes to build the back buffers, so these must be set first.
		/// </summary>
		private System.Windows.Forms.SplitterPanel viewerPanel;
		private System.Windows.Forms.SplitterPanel storyboardPanel;
		private System.Windows.Forms.SplitterPanel waveformPanel;
		private System.Windows.Forms.SplitterPanel cuesPanel;
		private Localization.SDLocalization.IconSet iconSet;
		/// <summary>
		/// Starts at PRO; nothing in this file assigns it a different value.
		/// </summary>
		private APPLICATION_VERSION securityVersion = APPLICATION_VERSION.PRO;
		private bool hasWarnedExpiring;
		private int securityProDelay;
		private System.Windows.Forms.Timer keyProtection_Timer;

		/// <summary>
		/// All four tool windows are created in InitForm, and each gets this form as its mainForm.
		/// </summary>
		public EffectsForm effectsForm;
		public CueEffectsForm cueEffectsForm;
		public ModelListForm modelListForm;
		public CueListForm cueListForm;

		/// <summary>
		/// Created and initialized in InitForm with the viewer control's window handle, then given
		/// camera, sound and environment settings there.
		/// </summary>
		public VisualShowPlayer showPlayer;
		public bool mouseActivated;
		public int oldMouseX;
		public int oldMouseY;
		public int curMouseX;
		public int curMouseY;

		private MRU mru;

		private Waveform waveform;
		public EffectLibrary effectLibrary;
		/// <summary>
		/// InitForm resets the view to start time 0.0 with a zoom factor of 0.125 before the first
		/// waveform redraw.
		/// </summary>
		private float waveformStartTime;
		private float waveformZoomingFactor;
		private bool waveformActiveMovement;
		private bool waveformMouseClicked;
		private int oldX;
		private int oldY;
		private System.Drawing.Font waveformTextFont;
		private int waveformPlayTime;
		/// <summary>
		/// STOP after InitForm, with play time and captured base time both zero.
		/// </summary>
		private WAVEFORM_STATUS waveformStatus;
		private long waveformCapturedStartTime;
		private int waveformCapturedBaseTime;
		private int waveformPausedTime;
		/// <summary>
		/// Both channel flags are cleared in the constructor, not in InitForm.
		/// </summary>
		private bool leftChannelActive;
		private bool rightChannelActive;
		/// <summary>
		/// Two waveform bitmaps in 32-bit RGB format, both created at the waveform panel's client
		/// size as it stands during InitForm.
		/// </summary>
		private System.Drawing.Bitmap waveformBackBufferBack;
		private System.Drawing.Bitmap waveformBackBufferFront;

		/// <summary>
		/// Created in InitForm at the client sizes of the cues and storyboard panels, also in
		/// 32-bit RGB format.
		/// </summary>
		private System.Drawing.Bitmap cuesBackBuffer;
		private System.Drawing.Bitmap storyboardBackBuffer;

		/// <summary>
		/// A new empty project is created in InitForm, with projectModified false and
		/// projectFilename set to an empty string.
		/// </summary>
		public VisualCreatorProject project;
		public bool projectModified;
		private string projectFilename;

		/// <summary>
		/// InitForm sets this to NONE and clears both modifier flags before calling
		/// SetToolCheckbox, so the toolbar check states start from no active tool.
		/// </summary>
		public TOOL_TYPE activeTool;
		private bool ctrlPressed;
		private bool shiftPressed;

		private CreatorClipboard clipboard;
		/// <summary>
		/// Built by InitializeToolsDescriptor during InitForm.
		/// </summary>
		private CreatorToolDescriptor[] toolDescriptors;
		/// <summary>
		/// Each of the three arrays holds two floats, allocated in InitForm; stageSizeSettingStep
		/// is not set in this file.
		/// </summary>
		private float[] stageSizeSettingX;
		private float[] stageSizeSettingY;
		private float[] stageSizeSettingZ;
		private int stageSizeSettingStep;
		private CreatorOptions settings;

		private bool selectionIsVisible;
		private int selectionMouseX1;
		private int selectionMouseY1;
		private int selectionMouseX2;
		private int selectionMouseY2;

		/// <summary>
		/// Fixed pools of 1000 helpers per kind, each slot filled with a constructed object in
		/// InitForm, so any index from 0 to 999 refers to a real helper. The three counts start at
		/// 0.
		/// </summary>
		private CreatorEffectGUIHelperSegment[] guiHelperSegments;
		private CreatorEffectGUIHelperCircle[] guiHelperCircles;
		private CreatorEffectGUIHelperSphere[] guiHelperSpheres;
		private int guiHelperSegmentCount;
		private int guiHelperCircleCount;
		private int guiHelperSphereCount;
		/// <summary>
		/// Null after InitForm, meaning no helper is selected at start.
		/// </summary>
		private CreatorEffectGUIHelper selectedGUIHelper;

		/// <summary>
		/// Set to null in InitForm; nothing here allocates it.
		/// </summary>
		public System.Drawing.Bitmap[] modelsSnapshots;
		/// <summary>
		/// A fresh undo/redo stack is created in InitForm, after the back buffers are first drawn.
		/// </summary>
		public CreatorURStack urStack;
		/// <summary>
		/// Both flags start false in InitForm.
		/// </summary>
		public bool waveformMovingCues;
		public bool waveformMovedCues;
		/// <summary>
		/// Six KeyboardControl instances are created in InitForm, one per key named by the fields.
		/// </summary>
		public KeyboardControl upControl;
		public KeyboardControl downControl;
		public KeyboardControl leftControl;
		public KeyboardControl rightControl;
		public KeyboardControl pageUpControl;
		public KeyboardControl pageDownControl;
		public float movePositions_xCentre;
		public float movePositions_yCentre;
		public float movePositions_zCentre;
		public float movePositions_vectorSize;
		public float selectedVector_x;
		public float selectedVector_y;
		public float selectedCentre_x;
		public float selectedCentre_y;
		public int selectedVector_type;

		/// <summary>
		/// Taken from fixed_imageList entries 0 and 1 and cast to Bitmap, so that list needs at
		/// least two images.
		/// </summary>
		private System.Drawing.Bitmap cameraSetFixedBitmap;
		private System.Drawing.Bitmap newSceneFixedBitmap;

		/// <summary>
		/// Cleared near the end of InitForm, after every other piece of state is built.
		/// </summary>
		public bool scriptIsChanged;

		/// <summary>
		/// Loaded from visual.cfg in the settings folder; its maximum_texture_size value is
		/// converted to an integer and passed to the show player.
		/// </summary>
		public VisualConfigFile visualConfiguration;
		/// <summary>
		/// Created in the constructor right after InitializeComponent, using the same logger as
		/// this form.
		/// </summary>
		private UnlockingCodeProtection protection;
		private bool preventTimerNesting;

		#region Win Form Designer generated fields

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip mainMenu_menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cameraToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem captureToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem positionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addNewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem modelsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem scenesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem producerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dalroTixHelpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addModelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeModelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem switchModelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem assignToCueToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importPOSFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportPOSFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addNewSceneSplitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeSceneSplitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importingSceneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportingSceneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createPlayerFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createVideoToolStripMenuItem;
		private System.Windows.Forms.ToolStrip generalTools_toolStrip;
  private System.Windows.Forms.ToolStrip mediaControlTools_toolStrip;
		private System.Windows.Forms.ToolStripButton cut_toolStripButton;
		private System.Windows.Forms.ToolStripButton copy_toolStripButton;
		private System.Windows.Forms.ToolStripButton paste_toolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton goToBegin_toolStripButton;
		private System.Windows.Forms.ToolStripButton rewind_toolStripButton;
		private System.Windows.Forms.ToolStripButton stop_toolStripButton;
		private System.Windows.Forms.ToolStripButton pause_toolStripButton;
		private System.Windows.Forms.ToolStripButton play_toolStripButton;
		private System.Windows.Forms.ToolStripButton fastForward_toolStripButton;
		private System.Windows.Forms.ToolStripButton markCue_toolStripButton;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.ToolStripMenuItem projectPropertiesToolStripMenuItem;
		private System.Windows.Forms.UserControl viewer_userControl;
		private System.Windows.Forms.UserControl waveform_userControl;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem setStageSizeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem movePositionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rotatePositionsToolStripMenuItem;
		/// <summary>
		/// Enabled as the final step of InitForm.
		/// </summary>
		public System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
		private System.Windows.Forms.ImageList fixed_imageList;
  private System.Windows.Forms.ToolStripContainer main_toolStripContainer;
  private System.Windows.Forms.ToolStrip windowControlTools_toolStrip;
  private System.Windows.Forms.ToolStripButton bringCueEffectsFormToFront_toolStripButton;
		private System.Windows.Forms.ToolStripButton bringEffectsFormToFront_toolStripButton;
		private System.Windows.Forms.ToolStripButton bringModelListFormToFront_toolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStrip cameraTools_toolStrip;
		private System.Windows.Forms.ToolStripButton captureCamera_toolStripButton;
		private System.Windows.Forms.ToolStripButton removeCamera_toolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStrip positionTools_toolStrip;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripButton positionSelection_toolStripButton;
		private System.Windows.Forms.ToolStripButton setStageSizeByMeasure_toolStripButton;
		private System.Windows.Forms.ToolStripButton createPosition_toolStripButton;
		private System.Windows.Forms.ToolStripButton removePosition_toolStripButton;
		private System.Windows.Forms.ToolStripButton renamePosition_toolStripButton;
		private System.Windows.Forms.ToolStripButton movePositions_toolStripButton;
		private System.Windows.Forms.ToolStripButton rotatePositions_toolStripButton;
		private System.Windows.Forms.ToolStripButton uniformVectors_toolStripButton;
		private System.Windows.Forms.ToolStripButton showHidePositionNames_toolStripButton;
		private System.Windows.Forms.ToolStripButton showHidePositions_toolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStrip sceneCutTools_toolStrip;
		private System.Windows.Forms.ToolStripButton createSplit_toolStripButton;
		private System.Windows.Forms.ToolStripButton removeSplit_toolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStrip modelTools_toolStrip;
		private System.Windows.Forms.ToolStripButton addModel_toolStripButton;
		private System.Windows.Forms.ToolStripButton switchToModel_toolStripButton;
		private System.Windows.Forms.ToolStripButton assignToCue_toolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem toolbarsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mediaControlToolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem windowControlToolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem generalToolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cameraToolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem positionToolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sceneCutToolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem modelToolsToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip toolbar_contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem layoutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadLayoutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveLayoutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveLayoutAsDefaultToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem projectWizardToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel currentSiteCaption_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel currentSite_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel modelFilenameCaption_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel currentModelFilename_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel gridSizeAssignmentCaption_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel currentModelStageSize_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
		private System.Windows.Forms.ToolStripStatusLabel toolDescription_toolStripStatusLabel;
		private System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem effectsLibraryWindowToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem cueEffectsWindowToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem modelListWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem panelsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem storyboardPanelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cuesPanelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem waveformPanelToolStripMenuItem;
		public System.Windows.Forms.ToolStripMenuItem cueListWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton bringCueListFormToFront_toolStripButton;
		private System.Windows.Forms.ToolStripMenuItem scriptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importVSDScriptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportVSDScriptToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator projectSeparator_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importVSDProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportVSDProjectToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip filterWaveform_contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem filterEffectsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem filterCameraToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem filterSceneCutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem filterModelChangeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem filterBeamToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton markEmptyCue_toolStripButton;
		private System.Windows.Forms.ToolStripButton createScene_toolStripButton;
		private System.Windows.Forms.ToolStripMenuItem createSceneToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton changeShellParameters_toolStripButton;
		private System.Windows.Forms.ToolStripButton cameraTool_toolStripButton;
		private System.Windows.Forms.ToolStripButton frontView_toolStripButton;
		private System.Windows.Forms.ToolStripButton leftView_toolStripButton;
		private System.Windows.Forms.ToolStripButton topView_toolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem getModelSketchupToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton googleWarehouse_toolStripButton;
		private System.Windows.Forms.ToolStripButton importScene_toolStripButton;
		private System.Windows.Forms.ToolStripMenuItem uniformVectorsToolStripMenuItem;
		/// <summary>
		/// Starts checked. Unlike the other buttons it has no Text, so it shows no tooltip.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toggleSkyAndTerrain_toolStripButton;
		private System.Windows.Forms.Button button_restoreStoryboardPanel;
		private System.Windows.Forms.Button button_restoreWaveformPanel;
		private System.Windows.Forms.Button button_restoreCuesPanel;

		#endregion

		/// <summary>
		/// Order matters here. InitializeComponent creates the controls that everything below
		/// depends on. The panel aliases are set before InitForm sizes its bitmaps from them, and
		/// global messages are initialized before the per-control messages are applied.
		/// </summary>
		public MainForm(ILog log) {
			Log = log;
			InitializeComponent();
			protection = new UnlockingCodeProtection(Log);
			// The waveform, cues and storyboard panels come from three different split containers,
			// but the viewer and storyboard share splitContainer3.
			viewerPanel = splitContainer3.Panel1;
			storyboardPanel = splitContainer3.Panel2;
			waveformPanel = splitContainer2.Panel2;
			cuesPanel = splitContainer1.Panel2;
			leftChannelActive = false;
			rightChannelActive = false;
			projectModified = false;
			// Runs before InitMessages, which then localizes the menu and toolbars; InitForm runs
			// last because it needs the panel aliases.
			Utilities.InitializeGlobalMessages();
			InitMessages();
			InitForm();
		}

		/// <summary>
		/// Applies localized text to the main menu and to each of the seven toolbars in turn; a
		/// toolbar left out of this list would keep its designer text.
		/// </summary>
		private void InitMessages() {
			Utilities.SetMenuMessages(mainMenu_menuStrip);
			Utilities.SetToolbarMessages(mediaControlTools_toolStrip);
			Utilities.SetToolbarMessages(windowControlTools_toolStrip);
			Utilities.SetToolbarMessages(generalTools_toolStrip);
			Utilities.SetToolbarMessages(cameraTools_toolStrip);
			Utilities.SetToolbarMessages(positionTools_toolStrip);
			Utilities.SetToolbarMessages(sceneCutTools_toolStrip);
			Utilities.SetToolbarMessages(modelTools_toolStrip);
		}

		/// <summary>
		/// Runs once from the constructor and sets every field the editor relies on. After that it
		/// sizes the back buffers, starts the player and draws the first back buffers.
		/// </summary>
		private void InitForm(){
			// Settings live in a ShowDirector folder under the roaming application data directory.
			// Both dalrotix.cfg and visual.cfg are read from there.
			string settingsDir = Environment.GetEnvironmentVariable("APPDATA")+"\\ShowDirector";
			// First run takes the else branch, which saves a default options file so that later
			// starts take the Load branch.
			if (File.Exists(settingsDir + "\\dalrotix.cfg")) {
				settings = CreatorOptions.Load(settingsDir + "\\dalrotix.cfg");
			} else {
				settings = new CreatorOptions();
				settings.Save(settingsDir + "\\dalrotix.cfg");
			}
			// The VSD script and project exports start from these template files.
			SCXTemplate.content = File.ReadAllBytes(Application.StartupPath + "\\Resources\\Templates\\Template.scx");
			PYRTemplate.content = File.ReadAllBytes(Application.StartupPath + "\\Resources\\Templates\\Template.pyr");
			// Only these three toolbars are hidden here; the other four keep the visibility set by
			// the designer.
			sceneCutTools_toolStrip.Visible = false;
			cameraTools_toolStrip.Visible = false;
			modelTools_toolStrip.Visible = false;
			// Each tool window is created and then given a reference back to this form before
			// anything else touches it.
			effectsForm = new EffectsForm();
			effectsForm.mainForm = this;
			cueEffectsForm = new CueEffectsForm();
			cueEffectsForm.mainForm = this;
			modelListForm = new ModelListForm();
			modelListForm.mainForm = this;
			cueListForm = new CueListForm();
			cueListForm.mainForm = this;
			project = new VisualCreatorProject();
			projectModified = false;
			projectFilename = "";
			mouseActivated = false;
			effectLibrary = new EffectLibrary();
			waveform = new Waveform();
			// The bitmap size comes from the panel's client area at this moment; both buffers
			// share the same width and height.
			waveformBackBufferBack = new Bitmap(waveformPanel.ClientSize.Width, waveformPanel.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			waveformBackBufferFront = new Bitmap(waveformPanel.ClientSize.Width, waveformPanel.ClientSize.Height,System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			waveformStartTime = 0.0f;
			// 0.125 is the starting zoom; waveformStartTime at 0.0 places the view at the start of
			// the track.
			waveformZoomingFactor = 0.125f;
			waveformActiveMovement = false;
			waveformMouseClicked = false;
			waveformPlayTime = 0;
			waveformStatus = WAVEFORM_STATUS.STOP;
			waveformCapturedBaseTime = 0;
			cuesBackBuffer = new Bitmap(cuesPanel.ClientSize.Width, cuesPanel.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			storyboardBackBuffer = new Bitmap(storyboardPanel.ClientSize.Width, storyboardPanel.ClientSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			// One point smaller than the form font: for example, a form font of 8.25 points gives
			// waveform text at 7.25 points in the same family.
			waveformTextFont = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size - 1.0f);
			InitializeIconSet();
			visualConfiguration = new VisualConfigFile();
            // Read from the same settings folder as dalrotix.cfg; no existence check is made
            // before loading.
            visualConfiguration.Load(settingsDir + "\\visual.cfg");
			showPlayer = new VisualShowPlayer();
			// The player renders into the viewer control's window handle. It loads the particle
			// library from the startup path and uses the maximum_texture_size read from
			// visual.cfg.
			showPlayer.Initialize(viewer_userControl.Handle, 1, Application.StartupPath + "\\Resources\\Particles\\ParticleLibrary.lib", General.ToInt32(visualConfiguration.GetValue("maximum_texture_size")));
			// Clears all sites and then switches to site 0, so the player starts on the first
			// site.
			showPlayer.ClearSites();
			showPlayer.SwitchSite(0);
			// The starting camera is placed at Z -2000.0 and Y 500.0 before any project content is
			// loaded.
			showPlayer.SetCameraZ(-2000.0f);
			showPlayer.SetCameraY(500.0f);
			// Sound and environment effects are taken from the options loaded or created above, so
			// a saved dalrotix.cfg decides the player's initial sound, smoke, core light and wind.
			showPlayer.SetSoundProperties(settings.SoundSettings.SoundEnabled, settings.SoundSettings.SoundVolume);
			showPlayer.SetSmokeEffect(settings.EnvironmentSettings.SmokeEffect);
			showPlayer.SetCoreLightEffect(settings.EnvironmentSettings.CoreLightEffect);
			showPlayer.SetWindDirection(settings.EnvironmentSettings.WindDirection);
			showPlayer.SetWindForce(settings.EnvironmentSettings.WindForce);
			// The tool descriptors are built before the active tool is reset and SetToolCheckbox
			// is called.
			InitializeToolsDescriptor();
			activeTool = TOOL_TYPE.NONE;
			ctrlPressed = false;
			shiftPressed = false;
			SetToolCheckbox();
			clipboard = new CreatorClipboard();
			// Fills the recent-files list after the clipboard is created and before the mouse
			// wheel handlers are attached.
			LoadMRU();
			// Wheel events from the viewer go to splitContainer3_Panel1_MouseWheel, and those from
			// the waveform go to waveform_userControl_MouseWheel; both are attached in code here.
			viewer_userControl.MouseWheel += new System.Windows.Forms.MouseEventHandler(
				this.splitContainer3_Panel1_MouseWheel);
			waveform_userControl.MouseWheel += new System.Windows.Forms.MouseEventHandler(
				this.waveform_userControl_MouseWheel);
			// Two entries per axis for the stage-size settings.
			stageSizeSettingX = new float[2];
			stageSizeSettingY = new float[2];
			stageSizeSettingZ = new float[2];
			// The pools are fully populated up front so that later code can reuse slots by count
			// without allocating.
			guiHelperSegments = new CreatorEffectGUIHelperSegment[1000];
			guiHelperCircles = new CreatorEffectGUIHelperCircle[1000];
			guiHelperSpheres = new CreatorEffectGUIHelperSphere[1000];
			int n;
			for (n = 0; n < 1000; n++) {
				guiHelperSegments[n] = new CreatorEffectGUIHelperSegment();
				guiHelperCircles[n] = new CreatorEffectGUIHelperCircle();
				guiHelperSpheres[n] = new CreatorEffectGUIHelperSphere();
			}
			guiHelperSegmentCount = 0;
			guiHelperCircleCount = 0;
			guiHelperSphereCount = 0;
			selectedGUIHelper = null;
			// The first draws of all three back buffers happen only after the bitmaps, the font
			// and the helper pools exist.
			UpdateWaveformBackBuffer();
			UpdateCuesBackBuffer();
			UpdateStoryboardBackBuffer();
			modelsSnapshots = null;
			urStack = new CreatorURStack();
			waveformMovingCues = false;
			waveformMovedCues = false;
			// Each toolbar is paired with its entry in the View Toolbars menu through a context
			// menu, one call per toolbar, covering all seven.
			CreateContextMenuStripForToolStrip(mediaControlToolsToolStripMenuItem, mediaControlTools_toolStrip);
			CreateContextMenuStripForToolStrip(windowControlToolsToolStripMenuItem, windowControlTools_toolStrip);
			CreateContextMenuStripForToolStrip(generalToolsToolStripMenuItem, generalTools_toolStrip);
			CreateContextMenuStripForToolStrip(cameraToolsToolStripMenuItem, cameraTools_toolStrip);
			CreateContextMenuStripForToolStrip(positionToolsToolStripMenuItem, positionTools_toolStrip);
			CreateContextMenuStripForToolStrip(sceneCutToolsToolStripMenuItem, sceneCutTools_toolStrip);
			CreateContextMenuStripForToolStrip(modelToolsToolStripMenuItem, modelTools_toolStrip);
			upControl = new KeyboardControl();
			downControl = new KeyboardControl();
			leftControl = new KeyboardControl();
			rightControl = new KeyboardControl();
			pageUpControl = new KeyboardControl();
			pageDownControl = new KeyboardControl();
			// Cast from the image list's stored images; entry 0 is used as the camera-set bitmap
			// and entry 1 as the new-scene bitmap.
			cameraSetFixedBitmap = (Bitmap)fixed_imageList.Images[0];
			newSceneFixedBitmap = (Bitmap)fixed_imageList.Images[1];
			// Refreshes tool state once all fields above are set, including the clipboard, undo
			// stack and keyboard controls.
			UpdateToolState();
			scriptIsChanged = false;
			// Enabling the timer is the final step, so it starts only after every field above has
			// been set.
			timer.Enabled = true;
		}
	}
}

/*
 * Runs a five-page project-creation dialog whose pages are tabs of one tab control, stepped
 * through with Prev and Next rather than by clicking tabs. Next calls ValidateCurrentPage for the
 * visible page and only then moves forward. On the last page Next is relabelled Finish and given
 * DialogResult.OK, so its next click closes the modal form with OK. Cancel closes it through the
 * DialogResult.Cancel set in the designer. The chosen names, paths, stage size and check boxes
 * stay in public fields for code outside the form to read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using System.IO;
using Infragistics.Win.UltraWinEditors;
using System.Globalization;
using System.Diagnostics;

using VSDComponents;


namespace DalroTix
{
    /// <summary>
    /// Button handlers and validation identify pages only by tab index 0 to 4, so reordering the
    /// tabs in InitializeComponent changes which checks run on which page.
    /// </summary>
    public class ProjectWizardForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// SelectedTab.Index of this control is the single piece of navigation state that the Prev,
        /// Next and validation methods share.
        /// </summary>
        private UltraTabControl wizard_ultraTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private Button wizardCancel_button;
        /// <summary>
        /// Doubles as the Finish button: its DialogResult is None on pages 0 to 3 and OK on page 4.
        /// </summary>
        private Button wizardNext_button;
        private UltraLabel page1_text1_ultraLabel;
        private UltraLabel wizardTitle_ultraLabel;
        private Button wizardPrev_button;
        private UltraLabel page1_projectDescription_ultraLabel;
        private UltraLabel page1_projectAuthor_ultraLabel;
        private UltraLabel page1_projectName_ultraLabel;
        private UltraLabel page1_text2_ultraLabel;
        private UltraLabel page2_text1_ultraLabel;
        private UltraButton browseMusicFilename_ultraButton;
        private UltraLabel page2_musicFilename_ultraLabel;
        private UltraButton browseEffectLibraryFilename_ultraButton;
        private UltraLabel page3_effectLibraryFilename_ultraLabel;
        private UltraLabel page3_text1_ultraLabel;
        private UltraLabel page3_text2_ultraLabel;
        private UltraButton browseEffectManagerFilename_ultraButton;
        private UltraLabel page3_effectManagerFilename_ultraLabel;
        private UltraLabel page4_siteModelFilename_ultraLabel;
        private UltraLabel page4_text1_ultraLabel;
        private UltraButton browseSiteModelFilename_ultraButton;
        private UltraButton ultraButton5;
        private UltraLabel page5_text2_ultraLabel;
        private UltraLabel page5_text1_ultraLabel;
        private UltraButton ultraButton7;
        private UltraButton ultraButton6;
        private UltraLabel page5_text6_ultraLabel;
        private UltraLabel page5_text5_ultraLabel;
        private UltraLabel page5_text4_ultraLabel;
        private UltraButton browseProjectFilename_ultraButton;
        private UltraLabel page1_projectFilename_ultraLabel;
        private UltraLabel page1_text3_ultraLabel;
        /// <summary>
        /// These editors are public and nothing in this class reads them after validation, so their
        /// text is the form's output.
        /// </summary>
        public UltraTextEditor description_ultraTextEditor;
        public UltraTextEditor author_ultraTextEditor;
        public UltraTextEditor projectName_ultraTextEditor;
        public UltraTextEditor projectFilename_ultraTextEditor;
        public UltraTextEditor musicFilename_ultraTextEditor;
        public UltraTextEditor effectLibraryFilename_ultraTextEditor;
        public UltraTextEditor effectManagerFilename_ultraTextEditor;
        public UltraTextEditor siteModelFilename_ultraTextEditor;
        private UltraLabel wizardMetres_ultraLabel;
        /// <summary>
        /// Starts as "100" in InitializeComponent and must pass CheckTextBox before page 3 can be
        /// left.
        /// </summary>
        public UltraTextEditor stageSize_ultraTextEditor;
        private UltraLabel page4_stageSize_ultraLabel;
        private UltraLabel page4_text3_ultraLabel;
        private UltraLabel page4_text2_ultraLabel;
        public UltraCheckEditor usePictureAsGround_ultraCheckEditor;
        private Button googleWarehouse_button;
        private System.Windows.Forms.ToolTip toolTip1;
        private UltraButton ultraButton1;
        private UltraLabel page5_text7_ultraLabel;
        private UltraButton ultraButton2;
        private UltraLabel page5_text8_ultraLabel;
        private UltraLabel page5_text3_ultraLabel;
        private UltraButton ultraButton3;        
        /// <summary>
        /// Public and never read or set by this class.
        /// </summary>
        public CheckBox showWizard_checkBox;

        public ProjectWizardForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Tab-page controls sit inside the tab control rather than directly on the form, so
            // each page's control collection is passed separately after the form itself.
            Utilities.SetFormMessages(this);
            for (int tabIndex = 0; tabIndex < wizard_ultraTabControl.Tabs.Count; tabIndex++)
                Utilities.SetControlsMessages(wizard_ultraTabControl.Tabs[tabIndex].TabPage.Controls);           
        }
        /// <summary>
        /// Returns true only for non-empty text that parses as a number greater than zero.
        /// AllowDecimalPoint alone permits digits and one decimal point: "12.5" passes, while "-3",
        /// "1,000", " 5" and "0" are all rejected.
        /// </summary>
        private bool CheckTextBox(string str)
        {
            bool isBadValue = false;
            NumberFormatInfo invariantInfo = new NumberFormatInfo();

            invariantInfo.CurrencyDecimalSeparator = ".";

            if (str.Length == 0)
                isBadValue = true;
            else
            {
                float floatValue;

                if (!Single.TryParse(str, System.Globalization.NumberStyles.AllowDecimalPoint, invariantInfo, out floatValue))
                    isBadValue = true;
                else if (floatValue <= 0)
                    isBadValue = true;
            }

            return !isBadValue;
        }
        /// <summary>
        /// Shows a localized message and returns false on the first failing check. Page 4, and any
        /// page without a case, always passes.
        /// </summary>
        private bool ValidateCurrentPage()
        {
            int selectedIndex = wizard_ultraTabControl.SelectedTab.Index;

            switch (selectedIndex)
            {
                case 0:
                    // The extension check is case-insensitive through ToLower, so "Show.VSC"
                    // passes; the file itself does not need to exist yet.
                    if (projectFilename_ultraTextEditor.Text.Length == 0 || !projectFilename_ultraTextEditor.Text.ToLower().EndsWith(".vsc"))
                    {
                        MessageBox.Show(Utilities.messages.getMessage("vscFilenameError"));
                        return false;
                    }

                    break;

                case 1:
                    // File.Exists returns false for an empty or malformed path, so a blank field
                    // is rejected here as well.
                    if (!System.IO.File.Exists(musicFilename_ultraTextEditor.Text))
                    {
                        MessageBox.Show(Utilities.messages.getMessage("musicFilenameError"));
                        return false;
                    }

                    break;

                case 2:
                    if (!System.IO.File.Exists(effectLibraryFilename_ultraTextEditor.Text))
                    {
                        MessageBox.Show(Utilities.messages.getMessage("effectLibraryFilenameError"));
                        return false;
                    }

                    break;

                case 3:
                    if (!System.IO.File.Exists(siteModelFilename_ultraTextEditor.Text))
                    {
                        MessageBox.Show(Utilities.messages.getMessage("siteModelFilenameError"));
                        return false;
                    }

                    if (!CheckTextBox(stageSize_ultraTextEditor.Text))
                    {
                        // Unlike the other messages, this one also passes a fixed caption as the
                        // second argument.
                        MessageBox.Show(Utilities.messages.getMessage("errorOnParameterStageSizeMeasure"), "PyroCreator 4D Message");
                        return false;
                    }

                    break;
            }           

            return true;
        }
        /// <summary>
        /// No lower bound is checked here because Prev starts disabled and is disabled again on
        /// reaching index 0. Going back always leaves the last page, so Next is reset to a
        /// non-closing "Next" button.
        /// </summary>
        private void wizardPrev_button_Click(object sender, System.EventArgs e)
        {
            int selectedIndex = wizard_ultraTabControl.SelectedTab.Index;
            selectedIndex--;
            if (selectedIndex == 0)
                wizardPrev_button.Enabled = false;
            wizardNext_button.DialogResult = DialogResult.None;
            wizardNext_button.Text = Utilities.messages.getMessage("wizardNext_button");
            wizard_ultraTabControl.SelectedTab = wizard_ultraTabControl.Tabs[selectedIndex];
        }
        /// <summary>
        /// On page 4 this handler does nothing; closing comes from the button's DialogResult
        /// instead. For example, valid input on page 3 gives index 4, the button becomes Finish
        /// with OK, and Prev is enabled.
        /// </summary>
        private void wizardNext_button_Click(object sender, System.EventArgs e)
        {
            int selectedIndex = wizard_ultraTabControl.SelectedTab.Index;
            if (selectedIndex != 4 && ValidateCurrentPage())
            {
                selectedIndex++;
                if (selectedIndex == 4)
                {
                    // With a DialogResult other than None, clicking this button on a modal form
                    // sets the form's DialogResult and closes it, after this Click handler has
                    // run.
                    wizardNext_button.DialogResult = DialogResult.OK;
                    wizardNext_button.Text = Utilities.messages.getMessage("wizardFinish_button");
                }
                else
                {
                    wizardNext_button.DialogResult = DialogResult.None;
                    wizardNext_button.Text = Utilities.messages.getMessage("wizardNext_button");
                }
                wizardPrev_button.Enabled = true;
                wizard_ultraTabControl.SelectedTab = wizard_ultraTabControl.Tabs[selectedIndex];
            }            
        }

        /// <summary>
        /// Left empty because the button's DialogResult.Cancel already closes the dialog.
        /// </summary>
        private void wizardCancel_button_Click(object sender, System.EventArgs e)
        {
        }

        private void browseProjectFilename_ultraButton_Click(object sender, EventArgs e)
        {
            projectFilename_ultraTextEditor.Text = Utilities.SelectNewFilename(projectFilename_ultraTextEditor.Text, Utilities.creatorProjectFilter);            
        }

        private void browseMusicFilename_ultraButton_Click(object sender, EventArgs e)
        {
            musicFilename_ultraTextEditor.Text = Utilities.SelectExistingFilename(musicFilename_ultraTextEditor.Text, Utilities.creatorMusicFilter);
        }

        private void browseEffectLibraryFilename_ultraButton_Click(object sender, EventArgs e)
        {
            // The file dialog opens in the Resources\Effects folder under the application's
            // startup path. An empty result leaves the editor unchanged. A file rejected by
            // CheckEffectLibrary shows an error and also keeps the previous text.
            string filename = Utilities.SelectExistingFilename(effectLibraryFilename_ultraTextEditor.Text, Utilities.creatorEffectLibraryFilter, Application.StartupPath + @"\Resources\Effects");

            if (filename.Length > 0)
            {
                if (!Utilities.CheckEffectLibrary(filename))
                {
                    MessageBox.Show(Utilities.messages.getMessage("effectLibraryNotValidError"));
                    return;
                }

                effectLibraryFilename_ultraTextEditor.Text = filename;
            }
        }

        private void browseEffectManagerFilename_ultraButton_Click(object sender, EventArgs e)
        {
            effectManagerFilename_ultraTextEditor.Text = Utilities.SelectExistingFilename(effectManagerFilename_ultraTextEditor.Text, Utilities.creatorEffectManagerFilter, Application.StartupPath + @"\Resources\Effects");
        }
                
        private void browseSiteModelFilename_ultraButton_Click(object sender, EventArgs e)
        {
            siteModelFilename_ultraTextEditor.Text = Utilities.SelectExistingFilename(siteModelFilename_ultraTextEditor.Text, Utilities.creatorModelFilter);
        }

        private void googleWarehouse_button_Click(object sender, EventArgs e)
        {
            Process.Start("iexplore", "http://sketchup.google.com/3dwarehouse/");
        }

        #region Windows Form Designer generated code        		
        /// <summary>
        /// The components container holds toolTip1, so disposing it releases the tooltip along with
        /// the form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the five pages in tab order, which sets the indices used above. Pages other than
        /// the first start at -10000,-10000 off screen until the tab control shows them. Prev
        /// starts disabled and stage size starts at "100".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectWizardForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.browseProjectFilename_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.projectFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.page1_projectFilename_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page1_text3_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.description_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.page1_projectDescription_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.author_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.page1_projectAuthor_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.projectName_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.page1_projectName_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page1_text2_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page1_text1_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.browseMusicFilename_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.musicFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.page2_musicFilename_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page2_text1_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.browseEffectManagerFilename_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.effectManagerFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.page3_effectManagerFilename_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page3_text2_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.browseEffectLibraryFilename_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.effectLibraryFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.page3_effectLibraryFilename_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page3_text1_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.googleWarehouse_button = new System.Windows.Forms.Button();
            this.usePictureAsGround_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.page4_text2_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.wizardMetres_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.stageSize_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.page4_stageSize_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page4_text3_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.browseSiteModelFilename_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.siteModelFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.page4_siteModelFilename_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page4_text1_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.page5_text3_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.page5_text8_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page5_text7_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.page5_text6_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page5_text5_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page5_text4_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton7 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton5 = new Infragistics.Win.Misc.UltraButton();
            this.page5_text2_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.page5_text1_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.wizard_ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.wizardCancel_button = new System.Windows.Forms.Button();
            this.wizardNext_button = new System.Windows.Forms.Button();
            this.wizardTitle_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.wizardPrev_button = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.showWizard_checkBox = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectFilename_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.description_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.author_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectName_ultraTextEditor)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.musicFilename_ultraTextEditor)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.effectManagerFilename_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.effectLibraryFilename_ultraTextEditor)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stageSize_ultraTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteModelFilename_ultraTextEditor)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wizard_ultraTabControl)).BeginInit();
            this.wizard_ultraTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.browseProjectFilename_ultraButton);
            this.ultraTabPageControl1.Controls.Add(this.projectFilename_ultraTextEditor);
            this.ultraTabPageControl1.Controls.Add(this.page1_projectFilename_ultraLabel);
            this.ultraTabPageControl1.Controls.Add(this.page1_text3_ultraLabel);
            this.ultraTabPageControl1.Controls.Add(this.description_ultraTextEditor);
            this.ultraTabPageControl1.Controls.Add(this.page1_projectDescription_ultraLabel);
            this.ultraTabPageControl1.Controls.Add(this.author_ultraTextEditor);
            this.ultraTabPageControl1.Controls.Add(this.page1_projectAuthor_ultraLabel);
            this.ultraTabPageControl1.Controls.Add(this.projectName_ultraTextEditor);
            this.ultraTabPageControl1.Controls.Add(this.page1_projectName_ultraLabel);
            this.ultraTabPageControl1.Controls.Add(this.page1_text2_ultraLabel);
            this.ultraTabPageControl1.Controls.Add(this.page1_text1_ultraLabel);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(532, 338);
            // 
            // browseProjectFilename_ultraButton
            // 
            this.browseProjectFilename_ultraButton.Location = new System.Drawing.Point(438, 273);
            this.browseProjectFilename_ultraButton.Name = "browseProjectFilename_ultraButton";
            this.browseProjectFilename_ultraButton.Size = new System.Drawing.Size(75, 27);
            this.browseProjectFilename_ultraButton.TabIndex = 11;
            this.browseProjectFilename_ultraButton.Text = "Browse...";
            this.browseProjectFilename_ultraButton.Click += new System.EventHandler(this.browseProjectFilename_ultraButton_Click);
            // 
            // projectFilename_ultraTextEditor
            // 
            this.projectFilename_ultraTextEditor.AutoSize = true;
            this.projectFilename_ultraTextEditor.Location = new System.Drawing.Point(172, 276);
            this.projectFilename_ultraTextEditor.Name = "projectFilename_ultraTextEditor";
            this.projectFilename_ultraTextEditor.Size = new System.Drawing.Size(260, 24);
            this.projectFilename_ultraTextEditor.TabIndex = 10;
            // 
            // page1_projectFilename_ultraLabel
            // 
            this.page1_projectFilename_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page1_projectFilename_ultraLabel.Location = new System.Drawing.Point(10, 280);
            this.page1_projectFilename_ultraLabel.Name = "page1_projectFilename_ultraLabel";
            this.page1_projectFilename_ultraLabel.Size = new System.Drawing.Size(156, 20);
            this.page1_projectFilename_ultraLabel.TabIndex = 9;
            this.page1_projectFilename_ultraLabel.Text = "Project filename:";
            // 
            // page1_text3_ultraLabel
            // 
            this.page1_text3_ultraLabel.Location = new System.Drawing.Point(10, 222);
            this.page1_text3_ultraLabel.Name = "page1_text3_ultraLabel";
            this.page1_text3_ultraLabel.Size = new System.Drawing.Size(499, 52);
            this.page1_text3_ultraLabel.TabIndex = 8;
            this.page1_text3_ultraLabel.Text = "Now set the project filename. The project will be stored to this file when this " +
                "wizard will be completed.";
            // 
            // description_ultraTextEditor
            // 
            this.description_ultraTextEditor.AutoSize = true;
            this.description_ultraTextEditor.Location = new System.Drawing.Point(172, 175);
            this.description_ultraTextEditor.Name = "description_ultraTextEditor";
            this.description_ultraTextEditor.Size = new System.Drawing.Size(341, 24);
            this.description_ultraTextEditor.TabIndex = 7;
            // 
            // page1_projectDescription_ultraLabel
            // 
            this.page1_projectDescription_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page1_projectDescription_ultraLabel.Location = new System.Drawing.Point(9, 180);
            this.page1_projectDescription_ultraLabel.Name = "page1_projectDescription_ultraLabel";
            this.page1_projectDescription_ultraLabel.Size = new System.Drawing.Size(138, 20);
            this.page1_projectDescription_ultraLabel.TabIndex = 6;
            this.page1_projectDescription_ultraLabel.Text = "Description:";
            // 
            // author_ultraTextEditor
            // 
            this.author_ultraTextEditor.AutoSize = true;
            this.author_ultraTextEditor.Location = new System.Drawing.Point(172, 144);
            this.author_ultraTextEditor.Name = "author_ultraTextEditor";
            this.author_ultraTextEditor.Size = new System.Drawing.Size(165, 24);
            this.author_ultraTextEditor.TabIndex = 5;
            // 
            // page1_projectAuthor_ultraLabel
            // 
            this.page1_projectAuthor_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page1_projectAuthor_ultraLabel.Location = new System.Drawing.Point(9, 149);
            this.page1_projectAuthor_ultraLabel.Name = "page1_projectAuthor_ultraLabel";
            this.page1_projectAuthor_ultraLabel.Size = new System.Drawing.Size(138, 20);
            this.page1_projectAuthor_ultraLabel.TabIndex = 4;
            this.page1_projectAuthor_ultraLabel.Text = "Author:";
            // 
            // projectName_ultraTextEditor
            // 
            this.projectName_ultraTextEditor.AutoSize = true;
            this.projectName_ultraTextEditor.Location = new System.Drawing.Point(172, 113);
            this.projectName_ultraTextEditor.Name = "projectName_ultraTextEditor";
            this.projectName_ultraTextEditor.Size = new System.Drawing.Size(165, 24);
            this.projectName_ultraTextEditor.TabIndex = 3;
            // 
            // page1_projectName_ultraLabel
            // 
            this.page1_projectName_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page1_projectName_ultraLabel.Location = new System.Drawing.Point(9, 118);
            this.page1_projectName_ultraLabel.Name = "page1_projectName_ultraLabel";
            this.page1_projectName_ultraLabel.Size = new System.Drawing.Size(138, 20);
            this.page1_projectName_ultraLabel.TabIndex = 2;
            this.page1_projectName_ultraLabel.Text = "Project Name:";
            // 
            // page1_text2_ultraLabel
            // 
            this.page1_text2_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page1_text2_ultraLabel.Location = new System.Drawing.Point(9, 84);
            this.page1_text2_ultraLabel.Name = "page1_text2_ultraLabel";
            this.page1_text2_ultraLabel.Size = new System.Drawing.Size(500, 27);
            this.page1_text2_ultraLabel.TabIndex = 1;
            this.page1_text2_ultraLabel.Text = "First, set the basic properties of your project.";
            // 
            // page1_text1_ultraLabel
            // 
            this.page1_text1_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page1_text1_ultraLabel.Location = new System.Drawing.Point(9, 25);
            this.page1_text1_ultraLabel.Name = "page1_text1_ultraLabel";
            this.page1_text1_ultraLabel.Size = new System.Drawing.Size(500, 52);
            this.page1_text1_ultraLabel.TabIndex = 0;
            this.page1_text1_ultraLabel.Text = "This wizard will guide you to set up your project. After the completion of this s" +
                "tep, you will be able to insert fireworks in your desired show.";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.browseMusicFilename_ultraButton);
            this.ultraTabPageControl2.Controls.Add(this.musicFilename_ultraTextEditor);
            this.ultraTabPageControl2.Controls.Add(this.page2_musicFilename_ultraLabel);
            this.ultraTabPageControl2.Controls.Add(this.page2_text1_ultraLabel);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(532, 338);
            // 
            // browseMusicFilename_ultraButton
            // 
            this.browseMusicFilename_ultraButton.Location = new System.Drawing.Point(437, 83);
            this.browseMusicFilename_ultraButton.Name = "browseMusicFilename_ultraButton";
            this.browseMusicFilename_ultraButton.Size = new System.Drawing.Size(75, 27);
            this.browseMusicFilename_ultraButton.TabIndex = 3;
            this.browseMusicFilename_ultraButton.Text = "Browse...";
            this.browseMusicFilename_ultraButton.Click += new System.EventHandler(this.browseMusicFilename_ultraButton_Click);
            // 
            // musicFilename_ultraTextEditor
            // 
            this.musicFilename_ultraTextEditor.AutoSize = true;
            this.musicFilename_ultraTextEditor.Location = new System.Drawing.Point(171, 85);
            this.musicFilename_ultraTextEditor.Name = "musicFilename_ultraTextEditor";
            this.musicFilename_ultraTextEditor.Size = new System.Drawing.Size(260, 24);
            this.musicFilename_ultraTextEditor.TabIndex = 2;
            // 
            // page2_musicFilename_ultraLabel
            // 
            this.page2_musicFilename_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page2_musicFilename_ultraLabel.Location = new System.Drawing.Point(9, 90);
            this.page2_musicFilename_ultraLabel.Name = "page2_musicFilename_ultraLabel";
            this.page2_musicFilename_ultraLabel.Size = new System.Drawing.Size(156, 20);
            this.page2_musicFilename_ultraLabel.TabIndex = 1;
            this.page2_musicFilename_ultraLabel.Text = "Music filename:";
            // 
            // page2_text1_ultraLabel
            // 
            this.page2_text1_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page2_text1_ultraLabel.Location = new System.Drawing.Point(9, 18);
            this.page2_text1_ultraLabel.Name = "page2_text1_ultraLabel";
            this.page2_text1_ultraLabel.Size = new System.Drawing.Size(502, 47);
            this.page2_text1_ultraLabel.TabIndex = 0;
            this.page2_text1_ultraLabel.Text = "Now you must choose a .wav or .mp3 file for the music of your show. You must cho" +
                "ose a unique music file for your show that will be the base for the creation of" +
                " the fireworks inside your show.";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.browseEffectManagerFilename_ultraButton);
            this.ultraTabPageControl3.Controls.Add(this.effectManagerFilename_ultraTextEditor);
            this.ultraTabPageControl3.Controls.Add(this.page3_effectManagerFilename_ultraLabel);
            this.ultraTabPageControl3.Controls.Add(this.page3_text2_ultraLabel);
            this.ultraTabPageControl3.Controls.Add(this.browseEffectLibraryFilename_ultraButton);
            this.ultraTabPageControl3.Controls.Add(this.effectLibraryFilename_ultraTextEditor);
            this.ultraTabPageControl3.Controls.Add(this.page3_effectLibraryFilename_ultraLabel);
            this.ultraTabPageControl3.Controls.Add(this.page3_text1_ultraLabel);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(532, 338);
            // 
            // browseEffectManagerFilename_ultraButton
            // 
            this.browseEffectManagerFilename_ultraButton.Location = new System.Drawing.Point(436, 278);
            this.browseEffectManagerFilename_ultraButton.Name = "browseEffectManagerFilename_ultraButton";
            this.browseEffectManagerFilename_ultraButton.Size = new System.Drawing.Size(75, 27);
            this.browseEffectManagerFilename_ultraButton.TabIndex = 9;
            this.browseEffectManagerFilename_ultraButton.Text = "Browse...";
            this.browseEffectManagerFilename_ultraButton.Click += new System.EventHandler(this.browseEffectManagerFilename_ultraButton_Click);
            // 
            // effectManagerFilename_ultraTextEditor
            // 
            this.effectManagerFilename_ultraTextEditor.AutoSize = true;
            this.effectManagerFilename_ultraTextEditor.Location = new System.Drawing.Point(170, 280);
            this.effectManagerFilename_ultraTextEditor.Name = "effectManagerFilename_ultraTextEditor";
            this.effectManagerFilename_ultraTextEditor.Size = new System.Drawing.Size(260, 24);
            this.effectManagerFilename_ultraTextEditor.TabIndex = 8;
            // 
            // page3_effectManagerFilename_ultraLabel
            // 
            this.page3_effectManagerFilename_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page3_effectManagerFilename_ultraLabel.Location = new System.Drawing.Point(9, 286);
            this.page3_effectManagerFilename_ultraLabel.Name = "page3_effectManagerFilename_ultraLabel";
            this.page3_effectManagerFilename_ultraLabel.Size = new System.Drawing.Size(155, 18);
            this.page3_effectManagerFilename_ultraLabel.TabIndex = 7;
            this.page3_effectManagerFilename_ultraLabel.Text = "Effect manager filename:";
            // 
            // page3_text2_ultraLabel
            // 
            this.page3_text2_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page3_text2_ultraLabel.Location = new System.Drawing.Point(9, 150);
            this.page3_text2_ultraLabel.Name = "page3_text2_ultraLabel";
            this.page3_text2_ultraLabel.Size = new System.Drawing.Size(494, 121);
            this.page3_text2_ultraLabel.TabIndex = 6;
            this.page3_text2_ultraLabel.Text = resources.GetString("page3_text2_ultraLabel.Text");
            // 
            // browseEffectLibraryFilename_ultraButton
            // 
            this.browseEffectLibraryFilename_ultraButton.Location = new System.Drawing.Point(436, 105);
            this.browseEffectLibraryFilename_ultraButton.Name = "browseEffectLibraryFilename_ultraButton";
            this.browseEffectLibraryFilename_ultraButton.Size = new System.Drawing.Size(75, 27);
            this.browseEffectLibraryFilename_ultraButton.TabIndex = 5;
            this.browseEffectLibraryFilename_ultraButton.Text = "Browse...";
            this.browseEffectLibraryFilename_ultraButton.Click += new System.EventHandler(this.browseEffectLibraryFilename_ultraButton_Click);
            // 
            // effectLibraryFilename_ultraTextEditor
            // 
            this.effectLibraryFilename_ultraTextEditor.AutoSize = true;
            this.effectLibraryFilename_ultraTextEditor.Location = new System.Drawing.Point(170, 107);
            this.effectLibraryFilename_ultraTextEditor.Name = "effectLibraryFilename_ultraTextEditor";
            this.effectLibraryFilename_ultraTextEditor.Size = new System.Drawing.Size(260, 24);
            this.effectLibraryFilename_ultraTextEditor.TabIndex = 4;
            // 
            // page3_effectLibraryFilename_ultraLabel
            // 
            this.page3_effectLibraryFilename_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page3_effectLibraryFilename_ultraLabel.Location = new System.Drawing.Point(9, 113);
            this.page3_effectLibraryFilename_ultraLabel.Name = "page3_effectLibraryFilename_ultraLabel";
            this.page3_effectLibraryFilename_ultraLabel.Size = new System.Drawing.Size(155, 18);
            this.page3_effectLibraryFilename_ultraLabel.TabIndex = 1;
            this.page3_effectLibraryFilename_ultraLabel.Text = "Effect library filename:";
            // 
            // page3_text1_ultraLabel
            // 
            this.page3_text1_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page3_text1_ultraLabel.Location = new System.Drawing.Point(9, 22);
            this.page3_text1_ultraLabel.Name = "page3_text1_ultraLabel";
            this.page3_text1_ultraLabel.Size = new System.Drawing.Size(494, 70);
            this.page3_text1_ultraLabel.TabIndex = 0;
            this.page3_text1_ultraLabel.Text = resources.GetString("page3_text1_ultraLabel.Text");
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.googleWarehouse_button);
            this.ultraTabPageControl4.Controls.Add(this.usePictureAsGround_ultraCheckEditor);
            this.ultraTabPageControl4.Controls.Add(this.page4_text2_ultraLabel);
            this.ultraTabPageControl4.Controls.Add(this.wizardMetres_ultraLabel);
            this.ultraTabPageControl4.Controls.Add(this.stageSize_ultraTextEditor);
            this.ultraTabPageControl4.Controls.Add(this.page4_stageSize_ultraLabel);
            this.ultraTabPageControl4.Controls.Add(this.page4_text3_ultraLabel);
            this.ultraTabPageControl4.Controls.Add(this.browseSiteModelFilename_ultraButton);
            this.ultraTabPageControl4.Controls.Add(this.siteModelFilename_ultraTextEditor);
            this.ultraTabPageControl4.Controls.Add(this.page4_siteModelFilename_ultraLabel);
            this.ultraTabPageControl4.Controls.Add(this.page4_text1_ultraLabel);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(532, 338);
            // 
            // googleWarehouse_button
            // 
            this.googleWarehouse_button.Image = ((System.Drawing.Image)(resources.GetObject("googleWarehouse_button.Image")));
            this.googleWarehouse_button.Location = new System.Drawing.Point(494, 99);
            this.googleWarehouse_button.Name = "googleWarehouse_button";
            this.googleWarehouse_button.Size = new System.Drawing.Size(28, 32);
            this.googleWarehouse_button.TabIndex = 14;
            this.toolTip1.SetToolTip(this.googleWarehouse_button, "Go to Google 3D Warehouse");
            this.googleWarehouse_button.UseVisualStyleBackColor = true;
            this.googleWarehouse_button.Click += new System.EventHandler(this.googleWarehouse_button_Click);
            // 
            // usePictureAsGround_ultraCheckEditor
            // 
            this.usePictureAsGround_ultraCheckEditor.Location = new System.Drawing.Point(9, 197);
            this.usePictureAsGround_ultraCheckEditor.Name = "usePictureAsGround_ultraCheckEditor";
            this.usePictureAsGround_ultraCheckEditor.Size = new System.Drawing.Size(226, 23);
            this.usePictureAsGround_ultraCheckEditor.TabIndex = 13;
            this.usePictureAsGround_ultraCheckEditor.Text = "Use picture as a ground";
            // 
            // page4_text2_ultraLabel
            // 
            this.page4_text2_ultraLabel.Location = new System.Drawing.Point(9, 150);
            this.page4_text2_ultraLabel.Name = "page4_text2_ultraLabel";
            this.page4_text2_ultraLabel.Size = new System.Drawing.Size(502, 40);
            this.page4_text2_ultraLabel.TabIndex = 12;
            this.page4_text2_ultraLabel.Text = "You can optionally put the picture, if you choose it from the previous textbox, a" +
                "s a ground in the environment. Just put a mark in the following checkbox.";
            // 
            // wizardMetres_ultraLabel
            // 
            this.wizardMetres_ultraLabel.Location = new System.Drawing.Point(291, 315);
            this.wizardMetres_ultraLabel.Name = "wizardMetres_ultraLabel";
            this.wizardMetres_ultraLabel.Size = new System.Drawing.Size(100, 20);
            this.wizardMetres_ultraLabel.TabIndex = 11;
            this.wizardMetres_ultraLabel.Text = "meters";
            // 
            // stageSize_ultraTextEditor
            // 
            this.stageSize_ultraTextEditor.AutoSize = true;
            this.stageSize_ultraTextEditor.Location = new System.Drawing.Point(181, 310);
            this.stageSize_ultraTextEditor.Name = "stageSize_ultraTextEditor";
            this.stageSize_ultraTextEditor.Size = new System.Drawing.Size(100, 24);
            this.stageSize_ultraTextEditor.TabIndex = 10;
            this.stageSize_ultraTextEditor.Text = "100";
            // 
            // page4_stageSize_ultraLabel
            // 
            this.page4_stageSize_ultraLabel.Location = new System.Drawing.Point(9, 315);
            this.page4_stageSize_ultraLabel.Name = "page4_stageSize_ultraLabel";
            this.page4_stageSize_ultraLabel.Size = new System.Drawing.Size(166, 20);
            this.page4_stageSize_ultraLabel.TabIndex = 9;
            this.page4_stageSize_ultraLabel.Text = "Stage size:";
            // 
            // page4_text3_ultraLabel
            // 
            this.page4_text3_ultraLabel.Location = new System.Drawing.Point(9, 233);
            this.page4_text3_ultraLabel.Name = "page4_text3_ultraLabel";
            this.page4_text3_ultraLabel.Size = new System.Drawing.Size(502, 70);
            this.page4_text3_ultraLabel.TabIndex = 8;
            this.page4_text3_ultraLabel.Text = resources.GetString("page4_text3_ultraLabel.Text");
            // 
            // browseSiteModelFilename_ultraButton
            // 
            this.browseSiteModelFilename_ultraButton.Location = new System.Drawing.Point(418, 103);
            this.browseSiteModelFilename_ultraButton.Name = "browseSiteModelFilename_ultraButton";
            this.browseSiteModelFilename_ultraButton.Size = new System.Drawing.Size(75, 27);
            this.browseSiteModelFilename_ultraButton.TabIndex = 7;
            this.browseSiteModelFilename_ultraButton.Text = "Browse...";
            this.browseSiteModelFilename_ultraButton.Click += new System.EventHandler(this.browseSiteModelFilename_ultraButton_Click);
            // 
            // siteModelFilename_ultraTextEditor
            // 
            this.siteModelFilename_ultraTextEditor.AutoSize = true;
            this.siteModelFilename_ultraTextEditor.Location = new System.Drawing.Point(181, 105);
            this.siteModelFilename_ultraTextEditor.Name = "siteModelFilename_ultraTextEditor";
            this.siteModelFilename_ultraTextEditor.Size = new System.Drawing.Size(231, 24);
            this.siteModelFilename_ultraTextEditor.TabIndex = 6;
            // 
            // page4_siteModelFilename_ultraLabel
            // 
            this.page4_siteModelFilename_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page4_siteModelFilename_ultraLabel.Location = new System.Drawing.Point(9, 110);
            this.page4_siteModelFilename_ultraLabel.Name = "page4_siteModelFilename_ultraLabel";
            this.page4_siteModelFilename_ultraLabel.Size = new System.Drawing.Size(166, 20);
            this.page4_siteModelFilename_ultraLabel.TabIndex = 1;
            this.page4_siteModelFilename_ultraLabel.Text = "Site model filename:";
            // 
            // page4_text1_ultraLabel
            // 
            this.page4_text1_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page4_text1_ultraLabel.Location = new System.Drawing.Point(9, 21);
            this.page4_text1_ultraLabel.Name = "page4_text1_ultraLabel";
            this.page4_text1_ultraLabel.Size = new System.Drawing.Size(502, 77);
            this.page4_text1_ultraLabel.TabIndex = 0;
            this.page4_text1_ultraLabel.Text = resources.GetString("page4_text1_ultraLabel.Text");
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.page5_text3_ultraLabel);
            this.ultraTabPageControl5.Controls.Add(this.ultraButton3);
            this.ultraTabPageControl5.Controls.Add(this.page5_text8_ultraLabel);
            this.ultraTabPageControl5.Controls.Add(this.page5_text7_ultraLabel);
            this.ultraTabPageControl5.Controls.Add(this.ultraButton2);
            this.ultraTabPageControl5.Controls.Add(this.ultraButton1);
            this.ultraTabPageControl5.Controls.Add(this.page5_text6_ultraLabel);
            this.ultraTabPageControl5.Controls.Add(this.page5_text5_ultraLabel);
            this.ultraTabPageControl5.Controls.Add(this.page5_text4_ultraLabel);
            this.ultraTabPageControl5.Controls.Add(this.ultraButton7);
            this.ultraTabPageControl5.Controls.Add(this.ultraButton6);
            this.ultraTabPageControl5.Controls.Add(this.ultraButton5);
            this.ultraTabPageControl5.Controls.Add(this.page5_text2_ultraLabel);
            this.ultraTabPageControl5.Controls.Add(this.page5_text1_ultraLabel);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(532, 338);
            // 
            // page5_text3_ultraLabel
            // 
            this.page5_text3_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page5_text3_ultraLabel.Location = new System.Drawing.Point(46, 97);
            this.page5_text3_ultraLabel.Name = "page5_text3_ultraLabel";
            this.page5_text3_ultraLabel.Size = new System.Drawing.Size(461, 28);
            this.page5_text3_ultraLabel.TabIndex = 13;
            this.page5_text3_ultraLabel.Text = "Place postions directly in the model and name them as you want.";
            // 
            // ultraButton3
            // 
            this.ultraButton3.AcceptsFocus = false;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.ultraButton3.Appearance = appearance1;
            this.ultraButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButton3.FlatMode = true;
            this.ultraButton3.Location = new System.Drawing.Point(16, 91);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(24, 28);
            this.ultraButton3.SupportThemes = false;
            this.ultraButton3.TabIndex = 12;
            // 
            // page5_text8_ultraLabel
            // 
            this.page5_text8_ultraLabel.Location = new System.Drawing.Point(16, 270);
            this.page5_text8_ultraLabel.Name = "page5_text8_ultraLabel";
            this.page5_text8_ultraLabel.Size = new System.Drawing.Size(491, 42);
            this.page5_text8_ultraLabel.TabIndex = 11;
            this.page5_text8_ultraLabel.Text = "Select the cue and the positions where you want to drop effects from the effects" +
                " window.";
            // 
            // page5_text7_ultraLabel
            // 
            this.page5_text7_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page5_text7_ultraLabel.Location = new System.Drawing.Point(46, 235);
            this.page5_text7_ultraLabel.Name = "page5_text7_ultraLabel";
            this.page5_text7_ultraLabel.Size = new System.Drawing.Size(461, 28);
            this.page5_text7_ultraLabel.TabIndex = 10;
            this.page5_text7_ultraLabel.Text = "Start marking cues in the music with the ‘mark empty cue’ tool.";
            // 
            // ultraButton2
            // 
            this.ultraButton2.AcceptsFocus = false;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.ultraButton2.Appearance = appearance2;
            this.ultraButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButton2.FlatMode = true;
            this.ultraButton2.Location = new System.Drawing.Point(16, 230);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(24, 28);
            this.ultraButton2.SupportThemes = false;
            this.ultraButton2.TabIndex = 9;
            // 
            // ultraButton1
            // 
            this.ultraButton1.AcceptsFocus = false;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.ultraButton1.Appearance = appearance3;
            this.ultraButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButton1.FlatMode = true;
            this.ultraButton1.Location = new System.Drawing.Point(16, 57);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(24, 28);
            this.ultraButton1.SupportThemes = false;
            this.ultraButton1.TabIndex = 8;
            // 
            // page5_text6_ultraLabel
            // 
            this.page5_text6_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page5_text6_ultraLabel.Location = new System.Drawing.Point(46, 202);
            this.page5_text6_ultraLabel.Name = "page5_text6_ultraLabel";
            this.page5_text6_ultraLabel.Size = new System.Drawing.Size(461, 27);
            this.page5_text6_ultraLabel.TabIndex = 7;
            this.page5_text6_ultraLabel.Text = "You can also adjust the positioning with the ‘ move position’ tool.";
            // 
            // page5_text5_ultraLabel
            // 
            this.page5_text5_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page5_text5_ultraLabel.Location = new System.Drawing.Point(46, 166);
            this.page5_text5_ultraLabel.Name = "page5_text5_ultraLabel";
            this.page5_text5_ultraLabel.Size = new System.Drawing.Size(461, 28);
            this.page5_text5_ultraLabel.TabIndex = 6;
            this.page5_text5_ultraLabel.Text = "Once selected, you can rotate the orientation of the vectors with the ‘rotate pos" +
                "itions’ tool.";
            // 
            // page5_text4_ultraLabel
            // 
            this.page5_text4_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page5_text4_ultraLabel.Location = new System.Drawing.Point(46, 132);
            this.page5_text4_ultraLabel.Name = "page5_text4_ultraLabel";
            this.page5_text4_ultraLabel.Size = new System.Drawing.Size(461, 28);
            this.page5_text4_ultraLabel.TabIndex = 5;
            this.page5_text4_ultraLabel.Text = "When the positions are in place you can select them with the ‘select’ tool. ";
            // 
            // ultraButton7
            // 
            this.ultraButton7.AcceptsFocus = false;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.ultraButton7.Appearance = appearance4;
            this.ultraButton7.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButton7.FlatMode = true;
            this.ultraButton7.Location = new System.Drawing.Point(16, 195);
            this.ultraButton7.Name = "ultraButton7";
            this.ultraButton7.Size = new System.Drawing.Size(24, 28);
            this.ultraButton7.SupportThemes = false;
            this.ultraButton7.TabIndex = 4;
            // 
            // ultraButton6
            // 
            this.ultraButton6.AcceptsFocus = false;
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.ultraButton6.Appearance = appearance5;
            this.ultraButton6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButton6.FlatMode = true;
            this.ultraButton6.Location = new System.Drawing.Point(16, 160);
            this.ultraButton6.Name = "ultraButton6";
            this.ultraButton6.Size = new System.Drawing.Size(24, 28);
            this.ultraButton6.SupportThemes = false;
            this.ultraButton6.TabIndex = 3;
            // 
            // ultraButton5
            // 
            this.ultraButton5.AcceptsFocus = false;
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.ultraButton5.Appearance = appearance6;
            this.ultraButton5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButton5.FlatMode = true;
            this.ultraButton5.Location = new System.Drawing.Point(16, 126);
            this.ultraButton5.Name = "ultraButton5";
            this.ultraButton5.Size = new System.Drawing.Size(24, 28);
            this.ultraButton5.SupportThemes = false;
            this.ultraButton5.TabIndex = 2;
            // 
            // page5_text2_ultraLabel
            // 
            this.page5_text2_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page5_text2_ultraLabel.Location = new System.Drawing.Point(46, 62);
            this.page5_text2_ultraLabel.Name = "page5_text2_ultraLabel";
            this.page5_text2_ultraLabel.Size = new System.Drawing.Size(461, 28);
            this.page5_text2_ultraLabel.TabIndex = 1;
            this.page5_text2_ultraLabel.Text = "Immediately after you can set the stage size with the ‘set stage’ tool.";
            // 
            // page5_text1_ultraLabel
            // 
            this.page5_text1_ultraLabel.BackColor = System.Drawing.Color.Transparent;
            this.page5_text1_ultraLabel.Location = new System.Drawing.Point(9, 16);
            this.page5_text1_ultraLabel.Name = "page5_text1_ultraLabel";
            this.page5_text1_ultraLabel.Size = new System.Drawing.Size(498, 40);
            this.page5_text1_ultraLabel.TabIndex = 0;
            this.page5_text1_ultraLabel.Text = "The project set up is now finished. When you click ‘finish’ allow time to load " +
                "the files.";
            // 
            // wizard_ultraTabControl
            // 
            this.wizard_ultraTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            appearance8.BorderColor = System.Drawing.Color.Black;
            this.wizard_ultraTabControl.Appearance = appearance8;
            this.wizard_ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.wizard_ultraTabControl.Controls.Add(this.ultraTabPageControl1);
            this.wizard_ultraTabControl.Controls.Add(this.ultraTabPageControl2);
            this.wizard_ultraTabControl.Controls.Add(this.ultraTabPageControl3);
            this.wizard_ultraTabControl.Controls.Add(this.ultraTabPageControl4);
            this.wizard_ultraTabControl.Controls.Add(this.ultraTabPageControl5);
            this.wizard_ultraTabControl.Location = new System.Drawing.Point(3, 62);
            this.wizard_ultraTabControl.Name = "wizard_ultraTabControl";
            this.wizard_ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.wizard_ultraTabControl.Size = new System.Drawing.Size(532, 338);
            this.wizard_ultraTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.wizard_ultraTabControl.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "tab3";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "tab4";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "tab5";
            this.wizard_ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(532, 338);
            // 
            // wizardCancel_button
            // 
            this.wizardCancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardCancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.wizardCancel_button.Location = new System.Drawing.Point(456, 423);
            this.wizardCancel_button.Name = "wizardCancel_button";
            this.wizardCancel_button.Size = new System.Drawing.Size(75, 27);
            this.wizardCancel_button.TabIndex = 1;
            this.wizardCancel_button.Text = "Cancel";
            this.wizardCancel_button.UseVisualStyleBackColor = true;
            this.wizardCancel_button.Click += new System.EventHandler(this.wizardCancel_button_Click);
            // 
            // wizardNext_button
            // 
            this.wizardNext_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardNext_button.Location = new System.Drawing.Point(375, 423);
            this.wizardNext_button.Name = "wizardNext_button";
            this.wizardNext_button.Size = new System.Drawing.Size(75, 27);
            this.wizardNext_button.TabIndex = 2;
            this.wizardNext_button.Text = "Next >";
            this.wizardNext_button.UseVisualStyleBackColor = true;
            this.wizardNext_button.Click += new System.EventHandler(this.wizardNext_button_Click);
            // 
            // wizardTitle_ultraLabel
            // 
            this.wizardTitle_ultraLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizardTitle_ultraLabel.Location = new System.Drawing.Point(3, 14);
            this.wizardTitle_ultraLabel.Name = "wizardTitle_ultraLabel";
            this.wizardTitle_ultraLabel.Size = new System.Drawing.Size(528, 27);
            this.wizardTitle_ultraLabel.TabIndex = 3;
            this.wizardTitle_ultraLabel.Text = "DalroTix Project Wizard";
            // 
            // wizardPrev_button
            // 
            this.wizardPrev_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPrev_button.Enabled = false;
            this.wizardPrev_button.Location = new System.Drawing.Point(294, 423);
            this.wizardPrev_button.Name = "wizardPrev_button";
            this.wizardPrev_button.Size = new System.Drawing.Size(75, 27);
            this.wizardPrev_button.TabIndex = 4;
            this.wizardPrev_button.Text = "< Prev";
            this.wizardPrev_button.UseVisualStyleBackColor = true;
            this.wizardPrev_button.Click += new System.EventHandler(this.wizardPrev_button_Click);
            // 
            // showWizard_checkBox
            // 
            this.showWizard_checkBox.AutoSize = true;
            this.showWizard_checkBox.Location = new System.Drawing.Point(12, 428);
            this.showWizard_checkBox.Name = "showWizard_checkBox";
            this.showWizard_checkBox.Size = new System.Drawing.Size(139, 19);
            this.showWizard_checkBox.TabIndex = 5;
            this.showWizard_checkBox.Text = "Show Wizard at startup";
            this.showWizard_checkBox.UseVisualStyleBackColor = true;
            // 
            // ProjectWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 457);
            this.Controls.Add(this.showWizard_checkBox);
            this.Controls.Add(this.wizardPrev_button);
            this.Controls.Add(this.wizardTitle_ultraLabel);
            this.Controls.Add(this.wizardNext_button);
            this.Controls.Add(this.wizardCancel_button);
            this.Controls.Add(this.wizard_ultraTabControl);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectWizardForm";
            this.Text = "Create Project Wizard...";
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectFilename_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.description_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.author_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectName_ultraTextEditor)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.musicFilename_ultraTextEditor)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.effectManagerFilename_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.effectLibraryFilename_ultraTextEditor)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stageSize_ultraTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteModelFilename_ultraTextEditor)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wizard_ultraTabControl)).EndInit();
            this.wizard_ultraTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

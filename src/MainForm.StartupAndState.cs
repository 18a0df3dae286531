/*
 * Handles the main form's startup and command state: icon images for menus and toolbars, licence
 * activation at load and again on a one-minute timer, the table that ties editing tools to toolbar
 * buttons, and enabling commands from project and selection state. MainForm_Load runs the
 * activation check before anything else and closes the form on failure. Only after the check
 * passes does it start the key protection timer, trim the menus for the online edition, set the
 * title, load the layout and open the effects windows. The check methods and the timer share
 * securityVersion, securityProDelay and hasWarnedExpiring. InitializeIconSet must run before any
 * icon lookup. GetWebResource fetches bytes over HTTP, and the recent-files list is kept in a file
 * under the user's APPDATA folder.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Security.Cryptography.X509Certificates;

using VSDSupport;
using VSDSupport.VisualCreator;
using VSDSupport.Project;
using VSDSupport.ShowPlayer;
using VSDSupport.ShowTags;
using VSDSupport.Tag;
using VSDSupport.Utilities;

using VSDComponents;
using VSDComponents.Custom;
using VSDComponents.Rendering.Video;

using Infragistics.Win;

using Localization;
using Localization.SDLocalization;

using LicenseValidator;

using log4net;


namespace DalroTix
{
    public partial class MainForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Reassigns every toolbar button image from the current icon set, picking the large or
        /// small variant from ToolbarUseBigIcons. Calling it again after that setting changes swaps
        /// the toolbar sizes without touching the menus. It needs iconSet to exist already, so it
        /// must not run before InitializeIconSet.
        /// </summary>
        private void RefreshToolbarIcons()
        {
            goToBegin_toolStripButton.Image                          = GetResourceBitmap("GoToBegin",                    settings.GuiSettings.ToolbarUseBigIcons);
            rewind_toolStripButton.Image                             = GetResourceBitmap("Rewind",                       settings.GuiSettings.ToolbarUseBigIcons);
            stop_toolStripButton.Image                               = GetResourceBitmap("Stop",                         settings.GuiSettings.ToolbarUseBigIcons);
            pause_toolStripButton.Image                              = GetResourceBitmap("Pause",                        settings.GuiSettings.ToolbarUseBigIcons);
            play_toolStripButton.Image                               = GetResourceBitmap("Play",                         settings.GuiSettings.ToolbarUseBigIcons);
            fastForward_toolStripButton.Image                        = GetResourceBitmap("Forward",                      settings.GuiSettings.ToolbarUseBigIcons);
            markCue_toolStripButton.Image                            = GetResourceBitmap("MarkCue",                      settings.GuiSettings.ToolbarUseBigIcons);
            markEmptyCue_toolStripButton.Image                       = GetResourceBitmap("MarkEmptyCue",                 settings.GuiSettings.ToolbarUseBigIcons);
            bringCueEffectsFormToFront_toolStripButton.Image              = GetResourceBitmap("ShowCueEffectsForm",                settings.GuiSettings.ToolbarUseBigIcons);
            bringEffectsFormToFront_toolStripButton.Image            = GetResourceBitmap("ShowEffectsForm",              settings.GuiSettings.ToolbarUseBigIcons);
            bringModelListFormToFront_toolStripButton.Image          = GetResourceBitmap("ShowModelsForm",               settings.GuiSettings.ToolbarUseBigIcons);
            bringCueListFormToFront_toolStripButton.Image            = GetResourceBitmap("ShowCueListForm",              settings.GuiSettings.ToolbarUseBigIcons);
            cameraTool_toolStripButton.Image                         = GetResourceBitmap("Camera",                       settings.GuiSettings.ToolbarUseBigIcons);
            frontView_toolStripButton.Image                          = GetResourceBitmap("FrontView",                    settings.GuiSettings.ToolbarUseBigIcons);
            leftView_toolStripButton.Image                           = GetResourceBitmap("LeftView",                     settings.GuiSettings.ToolbarUseBigIcons);
            topView_toolStripButton.Image                            = GetResourceBitmap("TopView",                      settings.GuiSettings.ToolbarUseBigIcons);
            cut_toolStripButton.Image                                = GetResourceBitmap("Cut",                          settings.GuiSettings.ToolbarUseBigIcons);
            copy_toolStripButton.Image                               = GetResourceBitmap("Copy",                         settings.GuiSettings.ToolbarUseBigIcons);
            paste_toolStripButton.Image                              = GetResourceBitmap("Paste",                        settings.GuiSettings.ToolbarUseBigIcons);
            changeShellParameters_toolStripButton.Image              = GetResourceBitmap("ChangeShellParameters",        settings.GuiSettings.ToolbarUseBigIcons);
            captureCamera_toolStripButton.Image                      = GetResourceBitmap("CreateCamera",                 settings.GuiSettings.ToolbarUseBigIcons);
            removeCamera_toolStripButton.Image                       = GetResourceBitmap("DeleteCamera",                 settings.GuiSettings.ToolbarUseBigIcons);
            positionSelection_toolStripButton.Image                  = GetResourceBitmap("SelectPosition",               settings.GuiSettings.ToolbarUseBigIcons);
            setStageSizeByMeasure_toolStripButton.Image              = GetResourceBitmap("SetMeasure",                   settings.GuiSettings.ToolbarUseBigIcons);
            createPosition_toolStripButton.Image                     = GetResourceBitmap("CreatePosition",               settings.GuiSettings.ToolbarUseBigIcons);
            removePosition_toolStripButton.Image                     = GetResourceBitmap("DeletePosition",               settings.GuiSettings.ToolbarUseBigIcons);
            renamePosition_toolStripButton.Image                     = GetResourceBitmap("RenamePosition",               settings.GuiSettings.ToolbarUseBigIcons);
            movePositions_toolStripButton.Image                      = GetResourceBitmap("MovePosition",                 settings.GuiSettings.ToolbarUseBigIcons);
            rotatePositions_toolStripButton.Image                    = GetResourceBitmap("RotatePosition",               settings.GuiSettings.ToolbarUseBigIcons);
            uniformVectors_toolStripButton.Image                     = GetResourceBitmap("UniformPositionVectors",       settings.GuiSettings.ToolbarUseBigIcons);
            showHidePositionNames_toolStripButton.Image              = GetResourceBitmap("ShowHidePositionNames",        settings.GuiSettings.ToolbarUseBigIcons);
            showHidePositions_toolStripButton.Image                  = GetResourceBitmap("ShowHidePositions",            settings.GuiSettings.ToolbarUseBigIcons);
            createSplit_toolStripButton.Image                        = GetResourceBitmap("SceneSplit",                   settings.GuiSettings.ToolbarUseBigIcons);
            removeSplit_toolStripButton.Image                        = GetResourceBitmap("DeleteScene",                  settings.GuiSettings.ToolbarUseBigIcons);
            createScene_toolStripButton.Image                        = GetResourceBitmap("CreateScene",                  settings.GuiSettings.ToolbarUseBigIcons);
            importScene_toolStripButton.Image                        = GetResourceBitmap("ImportScene",                  settings.GuiSettings.ToolbarUseBigIcons);
            addModel_toolStripButton.Image                           = GetResourceBitmap("AddModel",                     settings.GuiSettings.ToolbarUseBigIcons);
            switchToModel_toolStripButton.Image                      = GetResourceBitmap("SwitchModel",                  settings.GuiSettings.ToolbarUseBigIcons);
            assignToCue_toolStripButton.Image                        = GetResourceBitmap("AssignModelToCue",             settings.GuiSettings.ToolbarUseBigIcons);
            googleWarehouse_toolStripButton.Image                    = GetResourceBitmap("Google",                       settings.GuiSettings.ToolbarUseBigIcons);
            toggleSkyAndTerrain_toolStripButton.Image                = GetResourceBitmap("SkyAndTerrain",                settings.GuiSettings.ToolbarUseBigIcons);
        }

        private void InitializeIconSet()
        {
            // iconSet must be created before any GetResourceBitmap call below, including the one
            // inside RefreshToolbarIcons at the end of this method.
            iconSet = new IconSet();
            // Set Icon Set
            iconSet.CurrentIconSet = "DalroTix";

            // Set menu icons to small
            newToolStripMenuItem.Image                   = GetResourceBitmap("NewProject",               false);
            openToolStripMenuItem.Image                  = GetResourceBitmap("OpenProject",              false);
            saveToolStripMenuItem.Image                  = GetResourceBitmap("SaveProject",              false);
            saveAsToolStripMenuItem.Image                = GetResourceBitmap("SaveProjectAs",            false);
            quitToolStripMenuItem.Image                  = GetResourceBitmap("Quit",                     false);

            // Edit
            undoToolStripMenuItem.Image                  = GetResourceBitmap("Undo",                     false);
            redoToolStripMenuItem.Image                  = GetResourceBitmap("Redo",                     false);
            cutToolStripMenuItem.Image                   = GetResourceBitmap("Cut",                      false);
            copyToolStripMenuItem.Image                  = GetResourceBitmap("Copy",                     false);
            pasteToolStripMenuItem.Image                 = GetResourceBitmap("Paste",                    false);

            captureToolStripMenuItem.Image               = GetResourceBitmap("CreateCamera",             false);
            removeToolStripMenuItem.Image                = GetResourceBitmap("DeleteCamera",             false);

            addNewToolStripMenuItem.Image                = GetResourceBitmap("CreatePosition",           false);
            deleteToolStripMenuItem.Image                = GetResourceBitmap("DeletePosition",           false);
            renameToolStripMenuItem.Image                = GetResourceBitmap("RenamePosition",           false);
            setStageSizeToolStripMenuItem.Image          = GetResourceBitmap("SetMeasure",               false);
            movePositionsToolStripMenuItem.Image         = GetResourceBitmap("MovePosition",             false);
            rotatePositionsToolStripMenuItem.Image       = GetResourceBitmap("RotatePosition",           false);
            uniformVectorsToolStripMenuItem.Image        = GetResourceBitmap("UniformPositionVectors",   false);

            addModelToolStripMenuItem.Image              = GetResourceBitmap("AddModel",                 false);
            removeModelToolStripMenuItem.Image           = GetResourceBitmap("DeleteModel",              false);
            switchModelToolStripMenuItem.Image           = GetResourceBitmap("SwitchModel",              false);
            assignToCueToolStripMenuItem.Image           = GetResourceBitmap("AssignModelToCue",         false);

            importPOSFileToolStripMenuItem.Image         = GetResourceBitmap("ImportPosFile",            false);
            exportPOSFileToolStripMenuItem.Image         = GetResourceBitmap("ExportPosFile",            false);

            addNewSceneSplitToolStripMenuItem.Image      = GetResourceBitmap("SceneSplit",               false);
            removeSceneSplitToolStripMenuItem.Image      = GetResourceBitmap("DeleteScene",              false);
            createSceneToolStripMenuItem.Image           = GetResourceBitmap("CreateScene",              false);
            importingSceneToolStripMenuItem.Image        = GetResourceBitmap("ImportScene",              false);
            exportingSceneToolStripMenuItem.Image        = GetResourceBitmap("ExportScene",              false);

            effectsLibraryWindowToolStripMenuItem.Image  = GetResourceBitmap("ShowEffectsForm",          false);
            cueEffectsWindowToolStripMenuItem.Image      = GetResourceBitmap("ShowCueEffectsForm",       false);
            modelListWindowToolStripMenuItem.Image       = GetResourceBitmap("ShowModelsForm",           false);
            cueListWindowToolStripMenuItem.Image         = GetResourceBitmap("ShowCueListForm",          false);

            importVSDScriptToolStripMenuItem.Image          = GetResourceBitmap("ImportScript",          false);
            exportVSDScriptToolStripMenuItem.Image          = GetResourceBitmap("ExportScript",          false);

            createPlayerFileToolStripMenuItem.Image      = GetResourceBitmap("CreatePlayerFile",         false);
            createVideoToolStripMenuItem.Image           = GetResourceBitmap("CreateVideoFile",          false);
            dalroTixHelpToolStripMenuItem.Image        = GetResourceBitmap("Help",                     false);

            projectWizardToolStripMenuItem.Image         = GetResourceBitmap("WizardIcon",               false);

            button_restoreCuesPanel.Image                = GetResourceBitmap("CuesPanel",                false);
            button_restoreStoryboardPanel.Image          = GetResourceBitmap("StoryboardPanel",          false);
            button_restoreWaveformPanel.Image            = GetResourceBitmap("WaveformPanel",            false);
            
            // Toolbar images follow the big-icon setting, while the menu and panel-button images
            // above are always fixed at the small size.
            RefreshToolbarIcons();
        }

        /// <summary>
        /// Builds the lookup key by appending a size suffix to the base name. For example, ("Play",
        /// true) asks the icon set for "Play_32x32", and ("Play", false) asks for "Play_16x16". The
        /// result is cast to Bitmap, and the icon set decides what comes back for an unknown name.
        /// </summary>
        private Bitmap GetResourceBitmap(string name, bool bigSize)
        {
            if (bigSize)
            {
                name = name + "_32x32";
            }
            else
            {
                name = name + "_16x16";
            }

            return (Bitmap)iconSet.getBitmap(name);
        }

        /// <summary>
        /// Sends a GET or POST to the URL with a 10-second timeout and returns the body bytes only
        /// when the server reports a positive Content-Length. A zero or absent length returns null.
        /// Any exception is shown in a message box and also yields null, so callers must handle
        /// null and cannot tell a failure from an empty reply.
        /// </summary>
        private byte[] GetWebResource(string URL, bool usePOST, string postMessage)
        {
            HttpWebResponse response = null;
            try
            {
                // The message is encoded with the Windows-1252 code page before the method is
                // chosen, so postMessage is needed even for GET. A null message throws here, and
                // the catch block turns that into a message box and a null result.
                Encoding encoding = Encoding.GetEncoding(1252);
                Byte[] byteArray = encoding.GetBytes(postMessage);

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
                request.Timeout = 10000;
                // The request starts with an empty client certificate collection.
                request.ClientCertificates = new X509CertificateCollection();

                Stream strmRequest;
                if (usePOST)
                {
                    request.Method = "POST";
                    // ContentLength has to be set before GetRequestStream is called and must equal
                    // the number of bytes written, or the request fails.
                    request.ContentLength = byteArray.Length;
                    request.ContentType = "application/x-www-form-urlencoded";
                    strmRequest = request.GetRequestStream();

                    // write message
                    strmRequest.Write(byteArray, 0, byteArray.Length);
                    // Closing the request stream ends the body; this must happen before
                    // GetResponse below.
                    strmRequest.Close();
                }
                else
                {
                    request.Method = "GET";
                    request.ContentLength = 0;
                }

                response = (HttpWebResponse)request.GetResponse();
                Stream strmResponse = response.GetResponseStream();

                // HttpWebResponse reports -1 when the server sends no length header, so such
                // replies take the null branch even if they carry a body.
                if (response.ContentLength > 0)
                {
                    byte[] resultBytes = new byte[response.ContentLength];
                    int offset = 0;
                    int read;
                    // Read may return fewer bytes than asked for, so the loop keeps filling from
                    // the current offset until the array is full or the stream ends. If the stream
                    // ends first, the array is still returned at its full reported length.
                    while (offset < resultBytes.Length &&
                           (read = strmResponse.Read(resultBytes, offset, resultBytes.Length - offset)) > 0)
                    {
                        offset += read;
                    }
                    strmResponse.Close();

                    return resultBytes;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception exc)
            {
                // The error text goes straight to the user on the calling thread, and the null
                // return follows.
                MessageBox.Show(exc.Message);

                return null;
            }
            finally
            {
                // Closing the response also closes its stream and frees the connection, whatever
                // the length was and whether reading failed.
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        /// <summary>
        /// Attaches a context menu with a single "Hide" item to the tool strip. The item's Tag
        /// packs the menu item and the tool strip into an object array, in that order, so
        /// toolbar_contextMenuStrip_Click can unpack both from the clicked item. The Tag is set on
        /// index 0 because the item just added is the only one.
        /// </summary>
        private void CreateContextMenuStripForToolStrip(ToolStripMenuItem menuItem, ToolStrip toolStrip)
        {
            ContextMenuStrip contextMenu = new ContextMenuStrip();

            contextMenu.Items.Add("Hide", null, new EventHandler(this.toolbar_contextMenuStrip_Click));
            contextMenu.Items[0].Tag = new object[] { menuItem, toolStrip };
            toolStrip.ContextMenuStrip = contextMenu;
        }
        
// ============================================================================
#region Load

        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // n holds the code returned by CheckForUnlockingCode, and the branches below choose
            // the edition from it.
            int n = 0;
            // start splash screen
            splashScreen splash = new splashScreen();
            // The splash is shown while activation, layout loading and the first windows are set
            // up, and it is hidden at the end of this method.
            splash.Show();

            // Codes 1 and 5 select the PRO edition, codes 2 and 6 select ONLINE, and any other
            // code ends startup with a message.
            n = protection.CheckForUnlockingCode();
            if (n == 1 || n == 5)
            {
                securityVersion = APPLICATION_VERSION.PRO;

                if (CheckProValidActivation() == false)
                {
                    // Close followed by return keeps the rest of Load, including the timer setup,
                    // from running when activation fails.
                    Close();
                    return;
                }
            }
            else if (n == 2 || n == 6)
            {
                securityVersion = APPLICATION_VERSION.ONLINE;
                
                if (CheckOnlineValidActivation() == false)
                {
                    Close();
                    return;
                }
            }
            else
            {
                MessageBox.Show("Your product is not registered on this machine. An Active Serial Number is required and you must register it on this machine. Contact http://www.activation-help.example/ActivationHelp.asp for more details.  Program will exit...");

                Close();
                return;
            }

            // The timer fires every 60000 ms (one minute), and each tick lowers securityProDelay
            // by one, so that countdown is measured in minutes. The timer is created only once an
            // edition has passed its first check.
            keyProtection_Timer                = new Timer();
            keyProtection_Timer.Tick           += new EventHandler(keyProtection_Timer_Tick);
            keyProtection_Timer.Interval       = 60000;
            keyProtection_Timer.Enabled        = true;

            if (securityVersion == APPLICATION_VERSION.ONLINE)
            {
                // For the online edition these project menu entries are removed from the dropdown,
                // not just disabled, so later Enabled changes made by SetAllMenusState do not
                // bring them back.
                projectToolStripMenuItem.DropDownItems.Remove(scriptToolStripMenuItem);
                projectToolStripMenuItem.DropDownItems.Remove(importVSDProjectToolStripMenuItem);
                projectToolStripMenuItem.DropDownItems.Remove(exportVSDProjectToolStripMenuItem);
                projectToolStripMenuItem.DropDownItems.Remove(projectSeparator_toolStripMenuItem);
            }

            // Show the window name and the version number
            UpdateWindowTitle();

            // Load Default Layout from Settings
            LoadDefaultLayout();

            // The wizard can open here, before the effects windows below are created.
            if (settings.GuiSettings.ShowWizardAtStartup == true)
            {
                projectWizardToolStripMenuItem_Click(sender, e);
            }

            // Calls the menu click handlers directly, passing Load's sender and args, to open the
            // cue effects and effects windows. This must come before the Location lines, which
            // read cueEffectsForm and effectsForm.
            cueEffectsWindowToolStripMenuItem_Click(sender, e);
            effectsLibraryWindowToolStripMenuItem_Click(sender, e);

            // Set the initial position of cue effects form and effects form
            cueEffectsForm.Location = new Point(Screen.PrimaryScreen.Bounds.Width - cueEffectsForm.Width - 10, 10);
            // The cue effects form sits 10 px from the right edge of the primary screen, and the
            // effects form goes just below it. For example, with a 1920 px screen and a 300 px
            // wide form, x = 1920 - 300 - 10 = 1610; with a cue form 400 px tall, the effects form
            // starts at y = 430.
            effectsForm.Location = new Point(Screen.PrimaryScreen.Bounds.Width - effectsForm.Width - 10, cueEffectsForm.Height + 30);

            // stop splash screen
            splash.Hide();
        }

        /// <summary>
        /// An ACTIVE status stores a new expiry of now plus the PRO offline delay, in minutes,
        /// which sets the grace window for later offline runs. A no-internet status is accepted
        /// while MinutesUntilExpire is still positive. Any other status shows its text and returns
        /// false, and both callers close the form on false.
        /// </summary>
        private bool CheckProValidActivation()
        {
            LicenseValidator.IsActiveStatCodes isActiveStatus = protection.CheckIsActiveSN();
            if (isActiveStatus == IsActiveStatCodes.ISSTATUS_ACTIVE)
            {
                protection.StoreExpireTime(LicenseValidator.Utilities.GetNowAsMinutes() + protection.SECURITY_PRO_OFFLINE_DELAY_MINUTES);
            }
            else if (isActiveStatus == IsActiveStatCodes.ISSTATUS_NO_INTERNET_ACCESS)
            {
                // Allowed while the offline period has not run out
                long minutes = protection.MinutesUntilExpire();
                // Zero counts as expired, so at exactly the stored expiry minute the program
                // already refuses to continue.
                if (minutes <= 0)
                {
                    MessageBox.Show("You need to connect to the internet to validate your registration. An Active Serial Number is required. Contact http://www.activation-help.example/ActivationHelp.asp for more details.  Program will exit...");

                    return false;
                }
            }
            else
            {
                string str = LicenseValidator.Utilities.GetIsActiveStatString(isActiveStatus);

                MessageBox.Show(str + " An Active Serial Number is required. Contact http://www.activation-help.example/ActivationHelp.asp for more details.  Program will exit...");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Test Internet and License
        /// </summary>
        private bool CheckOnlineValidActivation()
        {
            // Follows the same rules as CheckProValidActivation, but uses the cloud offline delay
            // and adds one-time warnings: one when purchased time runs low and one when the
            // offline grace window is near its end.
            LicenseValidator.IsActiveStatCodes isActiveStatus = protection.CheckIsActiveSN();
            if (isActiveStatus == IsActiveStatCodes.ISSTATUS_ACTIVE)
            {
                protection.StoreExpireTime(LicenseValidator.Utilities.GetNowAsMinutes() + protection.SECURITY_CLOUD_OFFLINE_DELAY_MINUTES);

                // Check if expiring soon. Warn users neccesary
                if (protection.checked_expireMinutes < protection.SECURITY_EXPIRE_WARNING_MINUTES && !hasWarnedExpiring)
                {
                    // hasWarnedExpiring is shared by both warnings in this method and nothing in
                    // this file resets it. Once either warning has been shown, neither appears
                    // again for the rest of the session, even though the timer keeps calling this
                    // method.
                    hasWarnedExpiring = true;

                    // The remaining time reported here is protection.checked_expireMinutes, the
                    // same value compared against the warning threshold above.
                    MessageBox.Show("You have " + protection.checked_expireMinutes + " minutes before your time expires. Go to http://www.activation-help.example/BuyTimeHelp.asp to purchase more time.");
                }
            }
            else if (isActiveStatus == IsActiveStatCodes.ISSTATUS_NO_INTERNET_ACCESS)
            {
                // Check if we need to shutdown the computer
                long minutes = protection.MinutesUntilExpire();
                // The expiry test comes before the warning test, so a count of zero or less exits
                // the program instead of showing a warning.
                if (minutes <= 0)
                {
                    MessageBox.Show("You need to connect to the internet to validate your registration. An Active Serial Number is required. Contact http://www.activation-help.example/ActivationHelp.asp for more details.  Program will exit...");

                    return false;
                }
                else if (minutes < protection.SECURITY_OFFLINE_WARNING_MINUTES && !hasWarnedExpiring)
                {
                    hasWarnedExpiring = true;

                    MessageBox.Show("You have " + minutes + " minutes to connect to the internet to validate your registration. An Active Serial Number is required. Contact http://www.activation-help.example/ActivationHelp.asp for more details.");
                }
            }
            else if (isActiveStatus != IsActiveStatCodes.ISSTATUS_ACTIVE)
            {
                // ACTIVE was handled by the first branch, so this branch covers every other status
                // except no-internet. Each of those refuses to continue.
                string str = LicenseValidator.Utilities.GetIsActiveStatString(isActiveStatus);

                MessageBox.Show(str + " An Active Serial Number is required. Contact http://www.activation-help.example/ActivationHelp.asp for more details.  Program will exit...");

                return false;
            }

            return true;
        }

        #endregion

// ============================================================================
#region KeyProtection
        private void keyProtection_Timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the tick because the checks can show modal message
            // boxes, and their message loop could otherwise deliver further ticks that re-enter
            // this method. The timer is restarted only at the end, when the form stays open.
            keyProtection_Timer.Enabled = false;

            if (securityVersion == APPLICATION_VERSION.PRO)
            {
                // PRO and ONLINE share the same countdown field, and each tick is one minute. For
                // example, if the cycle constant were 30, a full activation check would run on
                // every 30th tick, that is, every 30 minutes.
                securityProDelay--;
                if (securityProDelay <= 0)
                {
                    securityProDelay = protection.SECURITY_PRO_ACTIVECYCLE_CHECK_MINUTES;

                    if (CheckProValidActivation() == false)
                    {
                        Close();
                        return;
                    }
                }
            }
            else if (securityVersion == APPLICATION_VERSION.ONLINE)
            {
                securityProDelay--;
                if (securityProDelay <= 0)
                {
                    // After a check, the countdown restarts from the cloud cycle length, not the
                    // PRO one.
                    securityProDelay = protection.SECURITY_CLOUD_ACTIVECYCLE_CHECK_MINUTES;

                    if (CheckOnlineValidActivation() == false)
                    {
                        Close();
                        return;
                    }
                }
            }
            else
            {
                // Any edition other than PRO or ONLINE closes the program on the first tick.
                Close();
                return;
            }

            keyProtection_Timer.Enabled = true;
        }

        #endregion

// ============================================================================
#region ToolsDescriptor

        private void InitializeToolsDescriptor()
        {
            // The table holds exactly eight entries, and the count is written in two places: the
            // array size and the loop bound. Adding a tool means changing both numbers and adding
            // an assignment below.
            toolDescriptors = new CreatorToolDescriptor[8];

            for (int idx = 0; idx < 8; idx++)
            {
                toolDescriptors[idx] = new CreatorToolDescriptor();
            }

            // TOOL_TYPE.NONE maps to the camera tool button, so the camera button shows as checked
            // whenever no editing tool is active.
            toolDescriptors[0].toolType  = TOOL_TYPE.NONE;
            toolDescriptors[0].buttonItem= cameraTool_toolStripButton;

            toolDescriptors[1].toolType  = TOOL_TYPE.CREATE_POSITION;
            toolDescriptors[1].buttonItem= createPosition_toolStripButton;

            toolDescriptors[2].toolType  = TOOL_TYPE.RENAME_POSITION;
            toolDescriptors[2].buttonItem= renamePosition_toolStripButton;

            toolDescriptors[3].toolType  = TOOL_TYPE.SET_STAGE_SIZE_BY_MEASURE;
            toolDescriptors[3].buttonItem= setStageSizeByMeasure_toolStripButton;

            toolDescriptors[4].toolType  = TOOL_TYPE.POSITIONS_SELECTION;
            toolDescriptors[4].buttonItem= positionSelection_toolStripButton;

            toolDescriptors[5].toolType  = TOOL_TYPE.MOVE_POSITIONS;
            toolDescriptors[5].buttonItem= movePositions_toolStripButton;

            toolDescriptors[6].toolType  = TOOL_TYPE.ROTATE_POSITIONS;
            toolDescriptors[6].buttonItem= rotatePositions_toolStripButton;

            toolDescriptors[7].toolType  = TOOL_TYPE.CHANGE_SHELL_PARAMETERS;
            toolDescriptors[7].buttonItem= changeShellParameters_toolStripButton;
        }

        /// <summary>
        /// Makes the tool buttons behave like a radio group: only buttons whose toolType equals
        /// activeTool are checked, and all others are cleared. The status text is looked up in
        /// Utilities.toolDescription by the numeric value of activeTool, so that array's order must
        /// match the TOOL_TYPE values.
        /// </summary>
        private void SetToolCheckbox()
        {
            for (int idx = 0; idx < toolDescriptors.Length; idx++)
            {
                if (toolDescriptors[idx].toolType == activeTool)
                {
                    toolDescriptors[idx].buttonItem.Checked = true;
                }
                else
                {
                    toolDescriptors[idx].buttonItem.Checked = false;
                }
            }

            toolDescription_toolStripStatusLabel.Text = Utilities.toolDescription[(int)activeTool];
        }

        #endregion

// ============================================================================
#region GUI state

        private void SetAllMenusState(bool enabled)
        {
            // Enables or disables every menu command that needs an open project. File items such
            // as New, Open and Quit are not listed here, so they stay usable when no project is
            // open.
            saveToolStripMenuItem.Enabled               = enabled;
            saveAsToolStripMenuItem.Enabled             = enabled;
            closeToolStripMenuItem.Enabled              = enabled;
            exportProjectToolStripMenuItem.Enabled      = enabled;

            undoToolStripMenuItem.Enabled               = enabled;
            redoToolStripMenuItem.Enabled               = enabled;

            exportVSDProjectToolStripMenuItem.Enabled   = enabled;
            projectPropertiesToolStripMenuItem.Enabled  = enabled;

            cutToolStripMenuItem.Enabled                = enabled;
            copyToolStripMenuItem.Enabled               = enabled;
            pasteToolStripMenuItem.Enabled              = enabled;

            cueEffectsWindowToolStripMenuItem.Enabled   = enabled;
            effectsLibraryWindowToolStripMenuItem.Enabled= enabled;
            modelListWindowToolStripMenuItem.Enabled    = enabled;
            cueListWindowToolStripMenuItem.Enabled      = enabled;

            captureToolStripMenuItem.Enabled            = enabled;
            removeModelToolStripMenuItem.Enabled        = enabled;
            addNewToolStripMenuItem.Enabled             = enabled;
            deleteToolStripMenuItem.Enabled             = enabled;
            renameToolStripMenuItem.Enabled             = enabled;
            movePositionsToolStripMenuItem.Enabled      = enabled;
            rotatePositionsToolStripMenuItem.Enabled    = enabled;
            uniformVectorsToolStripMenuItem.Enabled     = enabled;

            addNewSceneSplitToolStripMenuItem.Enabled   = enabled;
            removeSceneSplitToolStripMenuItem.Enabled   = enabled;
            createSceneToolStripMenuItem.Enabled        = enabled;
            importingSceneToolStripMenuItem.Enabled     = enabled;
            exportingSceneToolStripMenuItem.Enabled     = enabled;

            addModelToolStripMenuItem.Enabled           = enabled;
            switchModelToolStripMenuItem.Enabled        = enabled;
            assignToCueToolStripMenuItem.Enabled        = enabled;
            removeToolStripMenuItem.Enabled             = enabled;

            setStageSizeToolStripMenuItem.Enabled       = enabled;
            importPOSFileToolStripMenuItem.Enabled      = enabled;
            exportPOSFileToolStripMenuItem.Enabled      = enabled;
            getModelSketchupToolStripMenuItem.Enabled   = enabled;

            importVSDScriptToolStripMenuItem.Enabled    = enabled;
            exportVSDScriptToolStripMenuItem.Enabled    = enabled;

            createPlayerFileToolStripMenuItem.Enabled   = enabled;
            createVideoToolStripMenuItem.Enabled        = enabled;
        }

        private void SetAllToolState(bool enabled)
        {
            // Toolbar counterpart of SetAllMenusState, switching every project-dependent tool
            // button on or off together.
            cameraTool_toolStripButton.Enabled          = enabled;

            frontView_toolStripButton.Enabled           = enabled;
            leftView_toolStripButton.Enabled            = enabled;
            topView_toolStripButton.Enabled             = enabled;

            cut_toolStripButton.Enabled                 = enabled;
            copy_toolStripButton.Enabled                = enabled;
            paste_toolStripButton.Enabled               = enabled;
            changeShellParameters_toolStripButton.Enabled= enabled;

            goToBegin_toolStripButton.Enabled           = enabled;
            rewind_toolStripButton.Enabled              = enabled;
            stop_toolStripButton.Enabled                = enabled;
            pause_toolStripButton.Enabled               = enabled;
            play_toolStripButton.Enabled                = enabled;                
            fastForward_toolStripButton.Enabled         = enabled;
            markCue_toolStripButton.Enabled             = enabled;
            markEmptyCue_toolStripButton.Enabled        = enabled;

            bringCueEffectsFormToFront_toolStripButton.Enabled = enabled;
            bringEffectsFormToFront_toolStripButton.Enabled = enabled;
            bringModelListFormToFront_toolStripButton.Enabled = enabled;
            bringCueListFormToFront_toolStripButton.Enabled = enabled;

            captureCamera_toolStripButton.Enabled       = enabled;
            removeCamera_toolStripButton.Enabled        = enabled;

            positionSelection_toolStripButton.Enabled   = enabled;
            setStageSizeByMeasure_toolStripButton.Enabled= enabled;
            createPosition_toolStripButton.Enabled      = enabled;
            removePosition_toolStripButton.Enabled      = enabled;
            renamePosition_toolStripButton.Enabled      = enabled;
            movePositions_toolStripButton.Enabled       = enabled;
            rotatePositions_toolStripButton.Enabled     = enabled;
            uniformVectors_toolStripButton.Enabled      = enabled;
            showHidePositionNames_toolStripButton.Enabled = enabled;
            showHidePositions_toolStripButton.Enabled   = enabled;

            createSplit_toolStripButton.Enabled         = enabled;
            removeSplit_toolStripButton.Enabled         = enabled;
            createScene_toolStripButton.Enabled         = enabled;
            importScene_toolStripButton.Enabled         = enabled;

            addModel_toolStripButton.Enabled            = enabled;
            switchToModel_toolStripButton.Enabled       = enabled;
            assignToCue_toolStripButton.Enabled         = enabled;

            googleWarehouse_toolStripButton.Enabled     = enabled;

            toggleSkyAndTerrain_toolStripButton.Enabled = enabled;
        }

        /// <summary>
        /// An empty projectFilename means no project is open. In that case every project command is
        /// switched off and the method returns early. projectFilename must not be null, because its
        /// Length is read.
        /// </summary>
        private void UpdateToolState()
        {
            // Manage project specific GUI state
            if (projectFilename.Length > 0)
            {
                // Everything is switched on first, and the selection checks below then turn
                // selection-dependent commands back off. Reversing this order would let the bulk
                // call re-enable commands that need a selection.
                SetAllToolState(true);
                SetAllMenusState(true);
            }
            else
            {
                SetAllToolState(false);
                SetAllMenusState(false);

                return;
            }

            // Manage position's specific GUI state
            int showModelIndex = showPlayer.GetCurrentSite();
            // The current site from showPlayer must be a valid model index. -1 or an index past
            // ModelCount goes to the else branch, which disables every selection-dependent
            // command.
            if (showModelIndex >= 0 && showModelIndex < project.Environment.ModelCount)
            {
                bool anySelected = false;
                VisualModel visualModel = project.Environment.Models[showModelIndex];
                // The scan stops at the first selected position. The result controls the commands
                // that remove, move, rotate and make position vectors uniform.
                for(int idx = 0; idx < visualModel.PositionCollection.PositionCount; idx++)
                {
                    if (visualModel.PositionCollection.Positions[idx].IsSelected == true)
                    {
                        anySelected = true;
                        break;
                    }
                }

                removePosition_toolStripButton.Enabled      = anySelected;
                movePositions_toolStripButton.Enabled       = anySelected;
                rotatePositions_toolStripButton.Enabled     = anySelected;
                uniformVectors_toolStripButton.Enabled      = anySelected;
                deleteToolStripMenuItem.Enabled             = anySelected;
                movePositionsToolStripMenuItem.Enabled      = anySelected;
                rotatePositionsToolStripMenuItem.Enabled    = anySelected;
                uniformVectorsToolStripMenuItem.Enabled     = anySelected;
                
                // The flag is reset before the cue scan so that position selection cannot leak
                // into the cue commands. For example, with one selected position and no selected
                // cue, move is enabled while cut, copy and paste stay disabled.
                anySelected = false;
                for(int idx = 0; idx < project.Script.CueCount; idx++)
                {
                    if (project.Script.Cues[idx].IsSelected == true)
                    {
                        anySelected = true;
                        break;
                    }
                }

                // Paste, like cut and copy, depends on whether a cue is selected, along with
                // camera removal, split removal, shell parameters and assign-to-cue.
                cut_toolStripButton.Enabled                 = anySelected;
                copy_toolStripButton.Enabled                = anySelected;
                paste_toolStripButton.Enabled               = anySelected;
                changeShellParameters_toolStripButton.Enabled= anySelected;
                removeCamera_toolStripButton.Enabled        = anySelected;
                removeSplit_toolStripButton.Enabled         = anySelected;
                assignToCue_toolStripButton.Enabled         = anySelected;

                cutToolStripMenuItem.Enabled                = anySelected;
                copyToolStripMenuItem.Enabled               = anySelected;
                pasteToolStripMenuItem.Enabled              = anySelected;
                removeToolStripMenuItem.Enabled             = anySelected;
                removeSceneSplitToolStripMenuItem.Enabled   = anySelected;
                assignToCueToolStripMenuItem.Enabled        = anySelected;
            }
            else
            {
                // With no valid model, both the position-based and the cue-based command groups
                // are turned off, matching the states the selection branch could set.
                removePosition_toolStripButton.Enabled      = false;
                movePositions_toolStripButton.Enabled       = false;
                rotatePositions_toolStripButton.Enabled     = false;
                uniformVectors_toolStripButton.Enabled      = false;
                deleteToolStripMenuItem.Enabled             = false;
                movePositionsToolStripMenuItem.Enabled      = false;
                rotatePositionsToolStripMenuItem.Enabled    = false;
                uniformVectorsToolStripMenuItem.Enabled     = false;

                cut_toolStripButton.Enabled                 = false;
                copy_toolStripButton.Enabled                = false;
                paste_toolStripButton.Enabled               = false;
                changeShellParameters_toolStripButton.Enabled = false;
                removeCamera_toolStripButton.Enabled        = false;
                removeSplit_toolStripButton.Enabled         = false;
                assignToCue_toolStripButton.Enabled         = false;

                cutToolStripMenuItem.Enabled                = false;
                copyToolStripMenuItem.Enabled               = false;
                pasteToolStripMenuItem.Enabled              = false;
                removeToolStripMenuItem.Enabled             = false;
                removeSceneSplitToolStripMenuItem.Enabled   = false;
                assignToCueToolStripMenuItem.Enabled        = false;
            }
        }

        #endregion

// ============================================================================
#region Window utilities

        private void UpdateWindowTitle()
        {
            // The title joins the edition name chosen by securityVersion with the project file
            // name, or with "no project" when none is open. Load calls this before any project
            // exists.
            string securityTypeString;

            if (securityVersion == APPLICATION_VERSION.ONLINE) securityTypeString = "PyroCreator 4D Online";
            else securityTypeString = "PyroCreator 4D Pro";
            
            
            if (projectFilename.Length > 0) this.Text = securityTypeString + " - " + projectFilename;
            else this.Text = securityTypeString + " - " + "no project";
        }
        #endregion

// ============================================================================
#region MRU utilities

        private void LoadMRU()
        {
            // The recent-files list holds at most 8 entries.
            mru = new VSDSupport.MRU(8);
            // The list is read from where UpdateMRU saves it, under the user's APPDATA folder.
            mru.Load(System.Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector\mru.dat");

            RefreshMRU();
        }

        private void RefreshMRU()
        {
            // The dropdown is cleared and rebuilt from mru on every call, so it always mirrors the
            // current list. The old items, along with their Click handlers, are dropped together.
            this.recentFilesToolStripMenuItem.DropDownItems.Clear();
            for (int idx = 0; idx < mru.Count; idx++)
            {
                // Each entry's text is the stored path, and recentFileItem_Click receives the item
                // whose text it is.
                ToolStripItem item = this.recentFilesToolStripMenuItem.DropDownItems.Add(mru[idx]);
                item.Click +=new EventHandler(recentFileItem_Click);
            }
        }

        private void UpdateMRU()
        {
            // UpdateMRU writes to the same path that LoadMRU reads from.
            string dir = System.Environment.GetEnvironmentVariable("APPDATA") + @"\ShowDirector";
            mru.Save(dir + @"\mru.dat");

            // The menu is rebuilt after saving, so the displayed list matches what was written.
            RefreshMRU();
        }
        #endregion

// ============================================================================
#region Paint utilities

        public void RefreshWaveformPanels()
        {
            // Refresh the Cues panel Waveform
            if (splitContainer1.Panel2Collapsed == false)
            {
                // Calls each panel's Paint handler directly, with null sender and args, to redraw
                // its waveform. Collapsed panels are skipped, and the handlers must cope with null
                // arguments when called this way.
                splitContainer1_Panel2_Paint(null, null);
            }

            // Refresh the Storyboard panel Waveform
            if (splitContainer2.Panel2Collapsed == false)
            {
                splitContainer2_Panel2_Paint(null, null);
            }

            // Refresh the Perspective panel Waveform
            if (splitContainer3.Panel2Collapsed == false)
            {
                splitContainer3_Panel2_Paint(null, null);
            }
        }

        #endregion
    }
}

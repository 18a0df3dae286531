/*
 * Carries out the main window's editing commands: keyboard shortcuts, toolbar buttons and menu
 * items that change the cue script, the models and their positions, or the active interaction
 * tool. Most edits follow one order. First a clone of the script or model collection is pushed
 * onto urStack. Then project.Script or project.Environment is changed, projectModified (and often
 * scriptIsChanged) is set, the waveform, cue and storyboard back buffers are rebuilt, and
 * RefreshWaveformPanels is called. Commands that act on positions use the model at
 * showPlayer.GetCurrentSite(), checked against ModelCount first. Menu items mostly forward to the
 * matching toolbar handler, and tool buttons set activeTool and then call SetToolCheckbox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTabControl;
using log4net;
using VSDSupport.VisualCreator;
using VSDSupport.Common;
using VSDSupport;

#region Class MainForm
namespace DalroTix
{
	public partial class MainForm : System.Windows.Forms.Form
	{

        /// <summary>
        /// Handles every shortcut in one pass of separate if tests rather than an else chain. Each
        /// test reads the modifier fields this handler has just refreshed, so Ctrl+X, Ctrl+C and
        /// Ctrl+V see the Ctrl state of this very key event.
        /// </summary>
        private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The modifier fields are shared with other handlers of the form. They are rewritten
            // on every key down and key up, so they always hold the state from the last keyboard
            // event.
            ctrlPressed = e.Control;
            shiftPressed = e.Shift;

            // Space runs the mark-cue toolbar handler directly and passes null as its event
            // arguments.
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
                markCue_toolStripButton_Click(sender, null);

            if (e.KeyCode == System.Windows.Forms.Keys.X && ctrlPressed)
            {
                CutCues();
                // The back buffers are rebuilt only after the cut has changed the script, so the
                // repaint that follows shows the new cue layout.
                UpdateWaveformBackBuffer();
                UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
                RefreshWaveformPanels();
                projectModified = true;
            }

            // Copy leaves the script as it is, so unlike cut and paste it does not set
            // projectModified.
            if (e.KeyCode == System.Windows.Forms.Keys.C && ctrlPressed)
            {
                CopyCues();
                UpdateWaveformBackBuffer();
                UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
                RefreshWaveformPanels();
            }

            if (e.KeyCode == System.Windows.Forms.Keys.V && ctrlPressed)
            {
                PasteCues();
                UpdateWaveformBackBuffer();
                UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
                RefreshWaveformPanels();
                projectModified = true;
            }

            // Delete (or Cancel) gives selected cues priority. While at least one cue is selected,
            // only cues are offered for deletion, even if positions are selected too. Nothing is
            // deleted unless the Yes/No prompt returns Yes.
            if ((e.KeyCode == System.Windows.Forms.Keys.Cancel) || (e.KeyCode == System.Windows.Forms.Keys.Delete))
            {
                if (GetSelectedCuesCount() > 0)
                {
                    if (System.Windows.Forms.MessageBox.Show(Utilities.messages.getMessage("deleteSelectedCues"), "PyroCreator 4D Warning Message", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        DeleteCues();
                        UpdateWaveformBackBuffer();
                        UpdateCuesBackBuffer();
					    UpdateStoryboardBackBuffer();
                        RefreshWaveformPanels();
                        projectModified = true;
                    }
                }
                else if (GetSelectedPositionsCount() > 0 && System.Windows.Forms.MessageBox.Show(Utilities.messages.getMessage("deleteSelectedPositions"), "PyroCreator 4D Warning Message", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Reached only when no cue is selected. The && ensures the confirmation dialog
                    // appears only when the current model has selected positions.
                    DeleteSelectedPositions();
                    UpdateWaveformBackBuffer();
                    UpdateCuesBackBuffer();
					UpdateStoryboardBackBuffer();
                    RefreshWaveformPanels();
                    projectModified = true;
                }
            }

            // Escape drops back to no tool, updates the tool check boxes and redraws the three
            // panels.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                activeTool = TOOL_TYPE.NONE;
                SetToolCheckbox();
                UpdateWaveformBackBuffer();
                UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
                RefreshWaveformPanels();
            }
        }

        /// <summary>
        /// Once Ctrl or Shift is released, e.Control or e.Shift is false, so the shared modifier
        /// fields clear here.
        /// </summary>
        private void MainForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            ctrlPressed = e.Control;
            shiftPressed = e.Shift;
        }

        /// <summary>
        /// The position menu items pass sender and event arguments straight on to the matching
        /// toolbar handlers.
        /// </summary>
        private void addNewToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            createPosition_toolStripButton_Click(sender, e);
        }

        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            removePosition_toolStripButton_Click(sender, e);
        }

        private void renameToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            renamePosition_toolStripButton_Click(sender, e);
        }

        /// <summary>
        /// Like the keyboard shortcuts, the toolbar and menu cut and paste handlers redraw the
        /// waveform, cue and storyboard panels.
        /// </summary>
        private void cut_toolStripButton_Click(object sender, System.EventArgs e)
        {
            CutCues();
            UpdateWaveformBackBuffer();
            UpdateCuesBackBuffer();
            UpdateStoryboardBackBuffer();
            RefreshWaveformPanels();
            projectModified = true;
        }

        private void copy_toolStripButton_Click(object sender, System.EventArgs e)
        {
            CopyCues();
        }

        private void paste_toolStripButton_Click(object sender, System.EventArgs e)
        {
            PasteCues();
            UpdateWaveformBackBuffer();
            UpdateCuesBackBuffer();
            UpdateStoryboardBackBuffer();
            RefreshWaveformPanels();
            projectModified = true;
        }

        private void cutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CutCues();
            UpdateWaveformBackBuffer();
            UpdateCuesBackBuffer();
            UpdateStoryboardBackBuffer();
            RefreshWaveformPanels();
            projectModified = true;
        }

        private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CopyCues();
        }

        private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            PasteCues();
            UpdateWaveformBackBuffer();
            UpdateCuesBackBuffer();
            UpdateStoryboardBackBuffer();
            RefreshWaveformPanels();
            projectModified = true;
        }

        /// <summary>
        /// The Checked state of the model list menu item records whether the window is open, so a
        /// second call does nothing while it is shown. mainForm is set before RefreshModelList, and
        /// Owner ties the window to this form, so it stays above it and minimizes with it.
        /// </summary>
        private void switchToModel_toolStripButton_Click(object sender, System.EventArgs e)
        {
            if (!modelListWindowToolStripMenuItem.Checked)
            {
                modelListForm.mainForm = this;
                modelListForm.RefreshModelList();
                modelListForm.Owner = this;
                modelListForm.Show();
                // preventTimerNesting is set here when the model list window opens and is not
                // reset in this method.
                preventTimerNesting = true;
                modelListWindowToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Gives the model name only to the first selected cue in script order, because the loop
        /// breaks after it. With no cue selected, nothing changes and no undo entry is pushed. The
        /// snapshot is taken inside the branch, before ModelName is written, so undo restores the
        /// previous model name.
        /// </summary>
        public void AssignModelToCue(string modelName)
        {
            for (int i = 0; i < project.Script.CueCount; i++)
            {
                if (project.Script.get_Cues(i).IsSelected)
                {
                    urStack.InsertItem(new CreatorURItemScript(project.Script.CloneScript()));
                    project.Script.get_Cues(i).ModelName = modelName;
                    UpdateWaveformBackBuffer();
                    UpdateCuesBackBuffer();
					UpdateStoryboardBackBuffer();
                    RefreshWaveformPanels();
                    projectModified = true;
                    // The cue that was just changed is shown in the cue effects window.
                    cueEffectsForm.ShowCueEffects(project.Script.get_Cues(i));
                    scriptIsChanged = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the name of the model at the player's current site. When the site index is out of
        /// range, for example -1 or equal to ModelCount, the click is ignored.
        /// </summary>
        private void assignToCue_toolStripButton_Click(object sender, System.EventArgs e)
        {
            int site = showPlayer.GetCurrentSite();
            if (site >= 0 && site < project.Environment.ModelCount)
            {
                AssignModelToCue(project.Environment.get_Models(site).Name);
            }
        }

        /// <summary>
        /// Adds a model from a file chosen by the user. A cancelled dialog changes nothing, and the
        /// dialog is disposed on both paths.
        /// </summary>
        private void addModel_toolStripButton_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = Utilities.creatorModelFilter;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The timer is off while the model is added and the player is brought up to date,
                // and it is switched back on afterwards.
                timer.Enabled = false;

                // The model collection is cloned before AddModel, so undo can restore the set of
                // models as it was before this insertion.
                urStack.InsertItem(new CreatorURItemModels(project.Environment.CloneModelCollection(), true));
                // The model is named after the file without its extension: a file "harbor.stage"
                // yields a model named "harbor".
                string modelName = Utilities.GetFilenameNoExtension(openFileDialog1.FileName);
                VisualModel visualModel = project.Environment.AddModel(modelName);
                visualModel.StageFilename = openFileDialog1.FileName;
                visualModel.RebuildHierarchyTreeFromStageFilename();

                // The player is updated in this order: sites first, then environments, then
                // hierarchy trees. Only after that are the model snapshots rebuilt from the
                // project.
                UpdatePlayerSites();
                showPlayer.NormalizeEnvironments(project);
                showPlayer.UpdateHierarchyTrees(project);
                modelsSnapshots = UpdateModelsSnapshots(project);
                projectModified = true;

                timer.Enabled = true;
            }
            openFileDialog1.Dispose();
        }

        private void addModelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            addModel_toolStripButton_Click(sender, e);
        }

        /// <summary>
        /// Forwards to the switch-model handler, which opens the model list window.
        /// </summary>
        private void removeModelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            switchToModel_toolStripButton_Click(sender, e);
        }

        private void switchModelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            switchToModel_toolStripButton_Click(sender, e);
        }

        private void assignToCueToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            assignToCue_toolStripButton_Click(sender, e);
        }

        private void removeModel_toolStripButton_Click(object sender, System.EventArgs e)
        {
            switchToModel_toolStripButton_Click(sender, e);
        }

        /// <summary>
        /// showPlayer may still be null when this event is raised, so the screen is resized only
        /// once a player exists.
        /// </summary>
        private void viewer_userControl_SizeChanged(object sender, System.EventArgs e)
        {
            if (showPlayer != null)
                showPlayer.ResizeScreen();
        }

        /// <summary>
        /// AllowedEffect is tested for equality with Link, so a source that allows Link together
        /// with other effects is not accepted. In that case Effect is left unchanged and no drop is
        /// taken.
        /// </summary>
        private void viewer_userControl_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.AllowedEffect == System.Windows.Forms.DragDropEffects.Link)
                e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// Previews an effect in the viewer for each selected position of the current model. Each
        /// shot uses that position's origin and its three axis vectors. With no selected position,
        /// a single shot is fired at the origin with identity axes (1,0,0), (0,1,0), (0,0,1). An
        /// out-of-range site fires nothing.
        /// </summary>
        public void ShootEffect(string effectName, float caliber, float height, int duration, int[] colors, float pan, float tilt)
        {
            int site = showPlayer.GetCurrentSite();
            if (site >= 0 && site < project.Environment.ModelCount)
            {
                VisualModelPosition visualModelPosition;
                VisualModel visualModel = project.Environment.get_Models(site);
                bool hasSelectedPositions = false;
                for (int j = 0; j < visualModel.PositionCollection.PositionCount; j++)
                {
                    visualModelPosition = visualModel.PositionCollection.get_Positions(j);
                    if (visualModelPosition.IsSelected)
                    {
                        showPlayer.ShootEffect(effectName, caliber, height, duration, colors, pan, tilt, visualModelPosition.X, visualModelPosition.Y, visualModelPosition.Z, visualModelPosition.X_x, visualModelPosition.X_y, visualModelPosition.X_z, visualModelPosition.Y_x, visualModelPosition.Y_y, visualModelPosition.Y_z, visualModelPosition.Z_x, visualModelPosition.Z_y, visualModelPosition.Z_z);
                        hasSelectedPositions = true;
                    }
                }
                if (!hasSelectedPositions)
                {
                    showPlayer.ShootEffect(effectName, caliber, height, duration, colors, pan, tilt, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 1f);
                }
            }
        }

        /// <summary>
        /// Fires one shot at the given point with identity axes. Unlike the overload above, it does
        /// not look at the current site or at selections.
        /// </summary>
        public void ShootEffect(string effectName, float caliber, float height, int duration, int[] colors, float pan, float tilt, float posX, float posY, float posZ)
        {
            showPlayer.ShootEffect(effectName, caliber, height, duration, colors, pan, tilt, posX, posY, posZ, 1f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 1f);
        }

        /// <summary>
        /// Applies a dropped effect to every selected cue. It is placed on selected positions. If
        /// there are none, it goes to positions picked under the mouse: first positions inside a
        /// small box, then a helper sphere, then a helper segment. A missing cue or position
        /// selection is reported in a message box. An invalid site returns early, without the
        /// redraw at the end.
        /// </summary>
        public void DragAndDropEffect(CreatorEffectDescriptor effectDescriptor)
        {
            bool hasSelectedCues = false;
            for (int i = 0; i < project.Script.CueCount; i++)
            {
                if (project.Script.get_Cues(i).IsSelected)
                {
                    hasSelectedCues = true;
                    break;
                }
            }

            if (hasSelectedCues)
            {
                bool createSelectionFromMouse = false;
                bool hasSelectedPositions = false;

                int site = showPlayer.GetCurrentSite();
                if (site < 0 || site >= project.Environment.ModelCount)
                {
                    // This early return skips the message box and the redraw at the end of the
                    // method.
                    return;
                }
                VisualModel visualModel = project.Environment.get_Models(site);

                for (int j = 0; j < visualModel.PositionCollection.PositionCount; j++)
                {
                    if (visualModel.PositionCollection.get_Positions(j).IsSelected)
                    {
                        hasSelectedPositions = true;
                        break;
                    }
                }

                if (!hasSelectedPositions)
                {
                    // The screen mouse position is converted to viewerPanel client coordinates and
                    // stored in the shared curMouseX and curMouseY fields.
                    curMouseX = viewerPanel.PointToClient(System.Windows.Forms.Control.MousePosition).X;
                    curMouseY = viewerPanel.PointToClient(System.Windows.Forms.Control.MousePosition).Y;
                    if (visualModel.PositionCollection.PositionCount > 0)
                    {
                        // The hit box reaches 20 pixels to each side of the mouse. With the mouse
                        // at (100, 60), the box runs from (80, 40) to (120, 80).
                        List<int> selectedPositionIndexes = showPlayer.GetPositionIndexes(project, curMouseX - 20, curMouseY - 20, curMouseX + 20, curMouseY + 20);
                        if (selectedPositionIndexes.Count > 0)
                        {
                            hasSelectedPositions = true;
                            for (int i = 0; i < selectedPositionIndexes.Count; i++)
                            {
                                // Positions found under the mouse are marked selected so the loop
                                // below treats them like a user selection.
                                // createSelectionFromMouse records that this selection is
                                // temporary.
                                visualModel.PositionCollection.get_Positions(selectedPositionIndexes[i]).IsSelected = true;
                            }
                            createSelectionFromMouse = true;
                        }
                    }
                }

                if (!hasSelectedPositions)
                {
                    // selectedGUIHelper is shared state. It is cleared before the hit tests, so a
                    // leftover helper from earlier cannot be taken as a hit.
                    selectedGUIHelper = null;
                    curMouseX = viewerPanel.PointToClient(System.Windows.Forms.Control.MousePosition).X;
                    curMouseY = viewerPanel.PointToClient(System.Windows.Forms.Control.MousePosition).Y;
                    // Spheres are tested before segments, and the first helper hit wins. Segments
                    // are tried only when no sphere was hit.
                    for (int i = 0; i < guiHelperSphereCount; i++)
                    {
                        if (guiHelperSpheres[i].CheckMouse(curMouseX, curMouseY))
                        {
                            selectedGUIHelper = guiHelperSpheres[i];
                            // The position is looked up by the name stored in the helper's cue
                            // effect, not by index.
                            visualModel.PositionCollection.get_Positions(selectedGUIHelper.cueEffect.PositionName).IsSelected = true;
                            hasSelectedPositions = true;
                            createSelectionFromMouse = true;
                            break;
                        }
                    }
                    if (selectedGUIHelper == null)
                    {
                        for (int i = 0; i < guiHelperSegmentCount; i++)
                        {
                            if (guiHelperSegments[i].CheckMouse(curMouseX, curMouseY))
                            {
                                selectedGUIHelper = guiHelperSegments[i];
                                visualModel.PositionCollection.get_Positions(selectedGUIHelper.cueEffect.PositionName).IsSelected = true;
                                hasSelectedPositions = true;
                                createSelectionFromMouse = true;
                                break;
                            }
                        }
                    }
                }

                if (hasSelectedPositions)
                {
                    // scriptCue keeps the first selected cue so it can be shown in the cue effects
                    // window when it is the only one selected.
                    VisualScriptCue scriptCue = null;
                    VisualModelPosition visualModelPosition;
                    VisualScriptCue visualScriptCue;
                    int selectedCueCount = 0;
                    for (int i = 0; i < project.Script.CueCount; i++)
                    {
                        visualScriptCue = project.Script.get_Cues(i);
                        if (visualScriptCue.IsSelected)
                        {
                            selectedCueCount++;
                            if (selectedCueCount == 1)
                            {
                                scriptCue = visualScriptCue;
                            }
                            for (int j = 0; j < visualModel.PositionCollection.PositionCount; j++)
                            {
                                visualModelPosition = visualModel.PositionCollection.get_Positions(j);
                                if (visualModelPosition.IsSelected)
                                {
                                    VisualScriptCueEffect effectInstance = null;
                                    // A script snapshot is pushed for each selected cue and
                                    // selected position pair, before that pair changes. Two
                                    // selected cues and three positions push six entries.
                                    urStack.InsertItem(new CreatorURItemScript(project.Script.CloneScript()));
                                    if (createSelectionFromMouse)
                                    {
                                        // A position selected from the mouse is deselected after
                                        // its first use. Later selected cues in the outer loop
                                        // then no longer see it as selected.
                                        visualModelPosition.IsSelected = false;
                                    }
                                    // When the drop landed on a helper, only the existing cue
                                    // effect behind that helper is renamed to the dropped effect.
                                    // No effect or angle is added.
                                    if (selectedGUIHelper != null)
                                    {
                                        selectedGUIHelper.cueEffect.EffectName = effectDescriptor.effectName;
                                        if (createSelectionFromMouse)
                                        {
                                            selectedGUIHelper = null;
                                        }
                                    }
                                    else
                                    {
                                        // An effect counts as already present when both its effect
                                        // name and its position name match. A repeated drop then
                                        // updates that instance instead of adding a duplicate.
                                        for (int k = 0; k < visualScriptCue.Effects.Count; k++)
                                        {
                                            if (visualScriptCue.Effects[k].EffectName.Equals(effectDescriptor.effectName) && visualScriptCue.Effects[k].PositionName.Equals(visualModelPosition.Name))
                                            {
                                                effectInstance = visualScriptCue.Effects[k];
                                                break;
                                            }
                                        }
                                        if (effectInstance == null)
                                        {
                                            // A new effect takes its caliber, duration, colors,
                                            // description and reference from the descriptor and is
                                            // tied to the position by name.
                                            effectInstance = new VisualScriptCueEffect();
                                            effectInstance.Caliber = effectDescriptor.caliber;
                                            effectInstance.Duration = effectDescriptor.duration;
                                            effectInstance.EffectName = effectDescriptor.effectName;
                                            effectInstance.Height = effectDescriptor.caliber;
                                            effectInstance.PositionName = visualModelPosition.Name;
                                            effectInstance.ColorString = effectDescriptor.colorString;
                                            effectInstance.EffectDescription = effectDescriptor.effectDescription;
                                            effectInstance.EffectRef = effectDescriptor.effectRef;
                                            visualScriptCue.Effects.Add(effectInstance);
                                        }
                                        else
                                        {
                                            // For an existing instance, only caliber and duration
                                            // are refreshed from the descriptor. Its other fields
                                            // and its angles are kept.
                                            effectInstance.Caliber = effectDescriptor.caliber;
                                            effectInstance.Duration = effectDescriptor.duration;
                                        }
                                        // The angle pan 0, tilt 90 is added only if the effect
                                        // does not already have it. Dropping the same effect twice
                                        // on the same position still leaves that angle listed
                                        // once.
                                        bool collisionFound = false;
                                        for (int k = 0; k < effectInstance.AngleCount; k++)
                                        {
                                            if (effectInstance.get_Angles(k).Pan == 0 && effectInstance.get_Angles(k).Tilt == 90)
                                            {
                                                collisionFound = true;
                                                break;
                                            }
                                        }
                                        if (!collisionFound)
                                        {
                                            effectInstance.AddAngles(0, 90);
                                        }
                                    }
                                    scriptIsChanged = true;
                                    projectModified = true;
                                }
                            }
                        }
                    }
                    // The cue effects window is updated only when exactly one cue is selected.
                    // With several selected cues it is left as it was.
                    if (selectedCueCount == 1)
                    {
                        cueEffectsForm.ShowCueEffects(scriptCue);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Utilities.messages.getMessage("errorMissingSelectedPositionsForDragAndDrop"));
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Utilities.messages.getMessage("errorMissingSelectedCuesForDragAndDrop"));
            }
            // The panels are redrawn both after a successful drop and after either error message.
            UpdateWaveformBackBuffer();
            UpdateCuesBackBuffer();
			UpdateStoryboardBackBuffer();
            RefreshWaveformPanels();
        }

        /// <summary>
        /// Only a payload of type CreatorEffectDescriptor is handled. Any other dropped data is
        /// ignored.
        /// </summary>
        private void viewer_userControl_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(CreatorEffectDescriptor)))
            {
                CreatorEffectDescriptor effectDescriptor = (CreatorEffectDescriptor)e.Data.GetData(typeof(CreatorEffectDescriptor));
                DragAndDropEffect(effectDescriptor);
            }
        }

        /// <summary>
        /// The silhouette buffer is refreshed before the measuring tool becomes active.
        /// stageSizeSettingStep is reset to 0, so each activation starts the measurement from its
        /// first step.
        /// </summary>
        private void setStageSizeByMeasure_toolStripButton_Click(object sender, System.EventArgs e)
        {
            showPlayer.UpdateSilhouetteBuffer();
            activeTool = TOOL_TYPE.SET_STAGE_SIZE_BY_MEASURE;
            stageSizeSettingStep = 0;
            SetToolCheckbox();
        }

        /// <summary>
        /// preventTimerNesting stays true for as long as the modal options dialog is open and is
        /// cleared after it closes. Settings are copied, saved and applied only when the dialog
        /// returns OK. Cancel leaves everything unchanged.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            preventTimerNesting = true;
            OptionsForm optionsForm = new OptionsForm();
            optionsForm.Initialize(settings);
            if (optionsForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                settings.CopyFromOptions(optionsForm.settings);
                // The settings file is written to a folder under the APPDATA environment
                // variable's path.
                string settingsFolder = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
                settings.Save(settingsFolder + "\\dalrotix.cfg");
                // The player receives the new sound, smoke, core light and wind settings at once,
                // so a change shows without reopening the project.
                showPlayer.SetSoundProperties(settings.SoundSettings.SoundEnabled, settings.SoundSettings.SoundVolume);
                showPlayer.SetSmokeEffect(settings.EnvironmentSettings.SmokeEffect);
                showPlayer.SetCoreLightEffect(settings.EnvironmentSettings.CoreLightEffect);
                showPlayer.SetWindDirection(settings.EnvironmentSettings.WindDirection);
                showPlayer.SetWindForce(settings.EnvironmentSettings.WindForce);
                UpdateWaveformBackBuffer();
                UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
                RefreshWaveformPanels();
                RefreshToolbarIcons();
            }
            optionsForm.Dispose();
            preventTimerNesting = false;
        }

        private void positionSelection_toolStripButton_Click(object sender, System.EventArgs e)
        {
            activeTool = TOOL_TYPE.POSITIONS_SELECTION;
            SetToolCheckbox();
        }

        /// <summary>
        /// Besides choosing the move tool, this also resets selectedVector_type to -1 each time the
        /// tool is chosen.
        /// </summary>
        private void movePositions_toolStripButton_Click(object sender, System.EventArgs e)
        {
            activeTool = TOOL_TYPE.MOVE_POSITIONS;
            selectedVector_type = -1;
            SetToolCheckbox();
        }

        private void rotatePositions_toolStripButton_Click(object sender, System.EventArgs e)
        {
            activeTool = TOOL_TYPE.ROTATE_POSITIONS;
            SetToolCheckbox();
        }

        private void setStageSizeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            setStageSizeByMeasure_toolStripButton_Click(sender, e);
        }

        private void movePositionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            movePositions_toolStripButton_Click(sender, e);
        }

        private void rotatePositionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            rotatePositions_toolStripButton_Click(sender, e);
        }

        /// <summary>
        /// A double click starts playback from the clicked time, but only inside the band between y
        /// = 13 and the top of the bottom text row. With a client height of 200 and a font height
        /// of 15, y must lie from 14 to 184.
        /// </summary>
        private void waveform_userControl_DoubleClick(object sender, System.EventArgs e)
        {
            Point point = waveform_userControl.PointToClient(System.Windows.Forms.Control.MousePosition);
            int lastTimeAxisYPosition = waveformPanel.ClientSize.Height - waveformTextFont.Height;

            if (point.Y < lastTimeAxisYPosition && point.Y > 13)
			{
				// Playback is stopped before the new time is chosen, so the show restarts cleanly
				// from that point.
				stop_toolStripButton_Click(sender, e);
				
                SelectTimeInWaveform(point.X, false);
                // Playback starts at waveformPausedTime, read after SelectTimeInWaveform has run
                // for the clicked x.
                PlayShowAtTime(waveformPausedTime);
                // The wall-clock start is taken in DateTime ticks (100 ns units). Elapsed play
                // time is counted from zero on top of waveformCapturedBaseTime.
                waveformCapturedStartTime = System.DateTime.Now.Ticks;
                waveformPlayTime = 0;
                waveformCapturedBaseTime = waveformPausedTime;
                waveformStatus = WAVEFORM_STATUS.PLAY;
			}
        }

        /// <summary>
        /// Returns the window to an empty project. It clears the project, effect library and
        /// waveform, detaches the effects window from its library and manager, and rebuilds the
        /// player's sites from the now empty project. It also hides the floating windows and resets
        /// the panel layout and view toggles to their defaults.
        /// </summary>
        private void ResetProject()
        {
            project.Clear();
            effectLibrary.Clear();
            waveform = new VSDSupport.VisualCreator.Waveform();
            UpdateWaveformBackBuffer();
            UpdateCuesBackBuffer();
			UpdateStoryboardBackBuffer();
            RefreshWaveformPanels();
            cueEffectsForm.ShowCueEffects(null);
            effectsForm.effectLibrary = null;
            effectsForm.effectManager = null;
            effectsForm.RefreshEffectList();

            // Sites are cleared, rebuilt from the cleared project, and then the player is switched
            // to site 0.
            showPlayer.ClearSites();
            showPlayer.UpdateSites(project);
            showPlayer.SwitchSite(0);

            cueEffectsWindowToolStripMenuItem.Checked = false;
            if (cueEffectsForm.Visible)
                cueEffectsForm.Hide();
            effectsLibraryWindowToolStripMenuItem.Checked = false;
            if (effectsForm.Visible)
                effectsForm.Hide();
            modelListWindowToolStripMenuItem.Checked = false;
            if (modelListForm.Visible)
                modelListForm.Hide();

            storyboardPanelToolStripMenuItem.Checked = false;
            // The default layout collapses the storyboard and shows the cues and waveform panels.
            // Each restore button is visible exactly when its panel is collapsed.
            splitContainer3.Panel2Collapsed = true;
            button_restoreStoryboardPanel.Visible = splitContainer3.Panel2Collapsed;
            cuesPanelToolStripMenuItem.Checked = true;
            splitContainer1.Panel2Collapsed = false;
            button_restoreCuesPanel.Visible = splitContainer1.Panel2Collapsed;
            waveformPanelToolStripMenuItem.Checked = true;
            splitContainer2.Panel2Collapsed = false;
            button_restoreWaveformPanel.Visible = splitContainer2.Panel2Collapsed;

            showHidePositions_toolStripButton.Checked = true;
            showHidePositionNames_toolStripButton.Checked = true;
            toggleSkyAndTerrain_toolStripButton.Checked = true;

            UpdateToolState();
        }

        /// <summary>
        /// CloseProject runs only when ClearProject returns true. The timer is off while the
        /// project is torn down and is switched back on afterwards.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (ClearProject())
            {
                timer.Enabled = false;
                CloseProject();
                timer.Enabled = true;
            }
        }

        /// <summary>
        /// Leaves no project open: nothing of the old one on screen, unsaved, and the commands
        /// that need a project disabled. File > Close and a cancelled File > New end here.
        /// </summary>
        private void CloseProject()
        {
            projectFilename = "";
            ResetProject();
            UpdateWindowTitle();
            // projectModified is cleared after the reset and the title update, so the empty
            // project does not count as unsaved.
            projectModified = false;
            UpdateScriptTable();
        }

        /// <summary>
        /// Only the Checked state is flipped. Whatever draws position names reads it from the
        /// button.
        /// </summary>
        private void showHidePositionNames_toolStripButton_Click(object sender, System.EventArgs e)
        {
            showHidePositionNames_toolStripButton.Checked = !showHidePositionNames_toolStripButton.Checked;
        }

        private void showHidePositions_toolStripButton_Click(object sender, System.EventArgs e)
        {
            showHidePositions_toolStripButton.Checked = !showHidePositions_toolStripButton.Checked;
        }

        public void changeShellParameters_toolStripButton_Click(object sender, System.EventArgs e)
        {
            activeTool = TOOL_TYPE.CHANGE_SHELL_PARAMETERS;
            SetToolCheckbox();
        }

        /// <summary>
        /// Copies the nine axis components of the first selected position, in collection order, to
        /// every other selected position of the current model. With A (selected), B, C (selected),
        /// C takes A's axes and B is unchanged.
        /// </summary>
        private void uniformVectors_toolStripButton_Click(object sender, System.EventArgs e)
        {
            VisualModel model;
            VisualModelPosition position;
            float X_x_value = 0;
            float X_y_value = 0;
            float X_z_value = 0;
            float Y_x_value = 0;
            float Y_y_value = 0;
            float Y_z_value = 0;
            float Z_x_value = 0;
            float Z_y_value = 0;
            float Z_z_value = 0;
            bool firstSelected = false;

            // The model collection snapshot is pushed before the site is checked. projectModified
            // is set only when a selected position is found.
            urStack.InsertItem(new CreatorURItemModels(project.Environment.CloneModelCollection(), false));
            int site = showPlayer.GetCurrentSite();
            if (site >= 0 && site < project.Environment.ModelCount)
            {
                model = project.Environment.get_Models(site);
                for (int i = 0; i < model.PositionCollection.PositionCount; i++)
                {
                    position = model.PositionCollection.get_Positions(i);
                    if (position.IsSelected)
                    {
                        if (!firstSelected)
                        {
                            X_x_value = position.X_x;
                            X_y_value = position.X_y;
                            X_z_value = position.X_z;
                            Y_x_value = position.Y_x;
                            Y_y_value = position.Y_y;
                            Y_z_value = position.Y_z;
                            Z_x_value = position.Z_x;
                            Z_y_value = position.Z_y;
                            Z_z_value = position.Z_z;
                            firstSelected = true;
                            projectModified = true;
                        }
                        position.X_x = X_x_value;
                        position.X_y = X_y_value;
                        position.X_z = X_z_value;
                        position.Y_x = Y_x_value;
                        position.Y_y = Y_y_value;
                        position.Y_z = Y_z_value;
                        position.Z_x = Z_x_value;
                        position.Z_y = Z_y_value;
                        position.Z_z = Z_z_value;
                    }
                }
                // The player gets the changed positions of this site once, after the loop.
                showPlayer.UpdatePositions(project, site);
            }
        }

        /// <summary>
        /// Counts selected positions of the current model only. It returns 0 when there are no
        /// models or the site index is out of range.
        /// </summary>
        private int GetSelectedPositionsCount()
        {
            int selectedPositionsCount = 0;
            int site;
            VisualModel visualModel;
            VisualModelPosition visualModelPosition;
            if (project.Environment.ModelCount > 0)
            {
                site = showPlayer.GetCurrentSite();
                if (site >= 0 && site < project.Environment.ModelCount)
                {
                    visualModel = project.Environment.get_Models(site);
                    for (int j = 0; j < visualModel.PositionCollection.PositionCount; j++)
                    {
                        visualModelPosition = visualModel.PositionCollection.get_Positions(j);
                        if (visualModelPosition.IsSelected)
                        {
                            selectedPositionsCount++;
                        }
                    }
                }
            }
            return selectedPositionsCount;
        }

        /// <summary>
        /// Counts selected cues across the whole script, whatever site is shown.
        /// </summary>
        private int GetSelectedCuesCount()
        {
            int selectedCuesCount = 0;
            VisualScriptCue visualScriptCue;
            for (int i = 0; i < project.Script.CueCount; i++)
            {
                visualScriptCue = project.Script.get_Cues(i);
                if (visualScriptCue.IsSelected)
                {
                    selectedCuesCount++;
                }
            }
            return selectedCuesCount;
        }

        /// <summary>
        /// Returns the first selected cue in script order, or null when none is selected.
        /// </summary>
        private VisualScriptCue GetFirstSelectedCue()
        {
            VisualScriptCue visualScriptCue;
            for (int i = 0; i < project.Script.CueCount; i++)
            {
                visualScriptCue = project.Script.get_Cues(i);
                if (visualScriptCue.IsSelected)
                {
                    return visualScriptCue;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the viewer's current camera position and rotation on each selected cue. When no
        /// cue is selected, a new cue is inserted at waveformPlayTime and selected, so the camera
        /// is always stored somewhere.
        /// </summary>
        private void captureCamera_toolStripButton_Click(object sender, System.EventArgs e)
        {
            VisualScriptCue scriptCue = null;
            VisualScriptCue shownScriptCue = null;
            float x = showPlayer.GetCameraX();
            float y = showPlayer.GetCameraY();
            float z = showPlayer.GetCameraZ();
            float rx = showPlayer.GetCameraRX();
            float ry = showPlayer.GetCameraRY();
            urStack.InsertItem(new CreatorURItemScript(project.Script.CloneScript()));
            if (GetSelectedCuesCount() == 0)
            {
                // The inserted cue is not changed here. The loop below finds it again through
                // IsSelected.
                scriptCue = project.Script.InsertCue(waveformPlayTime);
                scriptCue.IsSelected = true;
            }
            for (int i = 0; i < project.Script.CueCount; i++)
            {
                scriptCue = project.Script.get_Cues(i);
                if (scriptCue.IsSelected)
                {
                    scriptCue.CameraSet = true;
                    // Each captured camera gets a transition time of 2000, whatever the cue held
                    // before.
                    scriptCue.CameraTransitionTime = 2000;
                    scriptCue.CameraX = x;
                    scriptCue.CameraY = y;
                    scriptCue.CameraZ = z;
                    scriptCue.CameraRX = rx;
                    scriptCue.CameraRY = ry;
                    projectModified = true;
                    if (shownScriptCue == null)
                        shownScriptCue = scriptCue;
                    scriptIsChanged = true;
                }
            }
            UpdateWaveformBackBuffer();
            UpdateCuesBackBuffer();
			UpdateStoryboardBackBuffer();
            RefreshWaveformPanels();
            // The count is taken after any cue was inserted. The first cue that was changed is
            // shown only when it is the single selected cue.
            if (GetSelectedCuesCount() == 1)
            {
                cueEffectsForm.ShowCueEffects(shownScriptCue);
            }
        }

        /// <summary>
        /// Asks for confirmation only when at least one cue is selected. Only CameraSet is cleared,
        /// so the stored camera coordinates stay on each cue.
        /// </summary>
        private void removeCamera_toolStripButton_Click(object sender, System.EventArgs e)
        {
            if (GetSelectedCuesCount() > 0 && System.Windows.Forms.MessageBox.Show(Utilities.messages.getMessage("removeCameraInformation"), "PyroCreator Message", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                VisualScriptCue scriptCue;
                VisualScriptCue shownScriptCue = null;
                urStack.InsertItem(new CreatorURItemScript(project.Script.CloneScript()));
                // The cue to show is chosen before the loop. It is shown only when exactly one cue
                // is selected.
                if (GetSelectedCuesCount() == 1)
                {
                    shownScriptCue = GetFirstSelectedCue();
                }
                for (int i = 0; i < project.Script.CueCount; i++)
                {
                    scriptCue = project.Script.get_Cues(i);
                    if (scriptCue.IsSelected)
                    {
                        scriptCue.CameraSet = false;
                    }
                }
                UpdateWaveformBackBuffer();
                UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
                RefreshWaveformPanels();
                projectModified = true;
                scriptIsChanged = true;
                if (shownScriptCue != null)
                {
                    cueEffectsForm.ShowCueEffects(shownScriptCue);
                }
            }
        }

        /// <summary>
        /// The view buttons change only the camera rotation and keep its position. Front is 0/0,
        /// left turns RY to 90, and top turns RX to 90.
        /// </summary>
        private void frontView_toolStripButton_Click(object sender, System.EventArgs e)
        {
            showPlayer.SetCameraRX(0f);
            showPlayer.SetCameraRY(0f);
        }

        private void leftView_toolStripButton_Click(object sender, System.EventArgs e)
        {
            showPlayer.SetCameraRX(0f);
            showPlayer.SetCameraRY(90f);
        }

        private void topView_toolStripButton_Click(object sender, System.EventArgs e)
        {
            showPlayer.SetCameraRX(90f);
            showPlayer.SetCameraRY(0f);
        }

        /// <summary>
        /// Marks each selected cue as the start of a new scene with an empty scene name. As with
        /// camera capture, a new selected cue is inserted at waveformPlayTime when none is
        /// selected.
        /// </summary>
        private void createSplit_toolStripButton_Click(object sender, System.EventArgs e)
        {
            VisualScriptCue scriptCue = null;
            VisualScriptCue shownScriptCue = null;
            urStack.InsertItem(new CreatorURItemScript(project.Script.CloneScript()));
            if (GetSelectedCuesCount() == 0)
            {
                scriptCue = project.Script.InsertCue(waveformPlayTime);
                scriptCue.IsSelected = true;
            }
            for (int i = 0; i < project.Script.CueCount; i++)
            {
                scriptCue = project.Script.get_Cues(i);
                if (scriptCue.IsSelected)
                {
                    scriptCue.NewScene = true;
                    scriptCue.NewSceneName = "";
                    projectModified = true;
                    scriptIsChanged = true;
                    if (shownScriptCue == null)
                        shownScriptCue = scriptCue;
                }
            }
            UpdateWaveformBackBuffer();
            UpdateCuesBackBuffer();
			UpdateStoryboardBackBuffer();
            RefreshWaveformPanels();
            if (GetSelectedCuesCount() == 1)
            {
                cueEffectsForm.ShowCueEffects(shownScriptCue);
            }
        }

        /// <summary>
        /// After Yes, the scene mark and the scene name are cleared on every selected cue. The cue
        /// effects window is refreshed only for a single selected cue.
        /// </summary>
        private void removeSplit_toolStripButton_Click(object sender, System.EventArgs e)
        {
            if (GetSelectedCuesCount() > 0 && System.Windows.Forms.MessageBox.Show(Utilities.messages.getMessage("removeSceneSplitInformation"), "PyroCreator Message", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                VisualScriptCue scriptCue;
                VisualScriptCue shownScriptCue = null;
                urStack.InsertItem(new CreatorURItemScript(project.Script.CloneScript()));
                if (GetSelectedCuesCount() == 1)
                {
                    shownScriptCue = GetFirstSelectedCue();
                }
                for (int i = 0; i < project.Script.CueCount; i++)
                {
                    scriptCue = project.Script.get_Cues(i);
                    if (scriptCue.IsSelected)
                    {
                        scriptCue.NewScene = false;
                        scriptCue.NewSceneName = "";
                    }
                }
                UpdateWaveformBackBuffer();
                UpdateCuesBackBuffer();
				UpdateStoryboardBackBuffer();
                RefreshWaveformPanels();
                scriptIsChanged = true;
                projectModified = true;
                if (shownScriptCue != null)
                {
                    cueEffectsForm.ShowCueEffects(shownScriptCue);
                }
            }
        }
	}
}
#endregion

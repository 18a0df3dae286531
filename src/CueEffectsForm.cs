using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VSDSupport;
using VSDSupport.VisualCreator;
using System.Drawing;
using VSDComponents;

namespace DalroTix
{
    /// <summary>
    /// The Cue Effects form allows the user to manage the effects added to a cue. It includes a list view where the effects in a cue can be viewed and set, a property grid
    /// to view the properties of a selected effect, a cut/copy/paste functionality, and change/delete functionalities. 
    /// </summary>
    public partial class CueEffectsForm : Form
    {
        /// <summary>
        /// The main visualscript creator form.
        /// </summary>
        public MainForm mainForm;        
        
        /// <summary>
        /// The last cue selected for editiing.
        /// </summary>
        public VisualScriptCue currentCue;
        
        /// <summary>
        /// Indicates if there are small or large icons on display in the listview.
        /// </summary>
        public bool smallIconsInListView;
        
        /// <summary>
        /// The entities that have been copied.
        /// </summary>
        public VisualScriptCue copiedCueEntities;

        System.Drawing.Bitmap cameraSetFixedBitmap;
        System.Drawing.Bitmap newSceneFixedBitmap;
        System.Drawing.Bitmap switchModelFixedBitmap;
        System.Drawing.Bitmap noSnapshotAvailableFixedBitmap;
        
        /// <summary>
        /// Initializes a new instance of the CueEffectsForm class.
        /// </summary>
        public CueEffectsForm()
        {
            InitializeComponent();
            currentCue = null;
            smallIconsInListView = true;
            copiedCueEntities = new VisualScriptCue();
            // Indices 0 to 3 follow the key order set on fixed_imageList in the designer: camera,
            // scene split, switch model, then no snapshot. Reordering the images there changes
            // which bitmap each field receives.
            cameraSetFixedBitmap = (System.Drawing.Bitmap)fixed_imageList.Images[0];
            newSceneFixedBitmap = (System.Drawing.Bitmap)fixed_imageList.Images[1];
            switchModelFixedBitmap = (System.Drawing.Bitmap)fixed_imageList.Images[2];
            noSnapshotAvailableFixedBitmap = (System.Drawing.Bitmap)fixed_imageList.Images[3];
            Utilities.SetFormMessages(this);
        }

        /// <summary>
        /// Closed event for the form. Does nothing at this point in the development.
        /// </summary>
        private void CueEffectsForm_FormClosed(object sender, FormClosedEventArgs e)
        {           
        }

        /// <summary>
        /// Closing event for the form. Hides the cue effects form instead of closing it when the
        /// user closes it.
        /// </summary>
        private void CueEffectsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the user's close is turned into a hide; the application's exit, a shutdown or
            // the main window closing close the form.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            // The menu check is toggled rather than cleared. This assumes the check was on while
            // the window was visible.
            mainForm.cueEffectsWindowToolStripMenuItem.Checked = !mainForm.cueEffectsWindowToolStripMenuItem.Checked;
            // The close is cancelled and the form only hidden, so the same instance, its clipboard
            // and its icon setting survive for the next ShowCueEffects call.
            Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Shows the effects for the cue.
        /// </summary>
        /// <param name="cue">The VisualScriptCue whose effects are to be displayed.</param>
        public void ShowCueEffects(VisualScriptCue cue)
        {
            currentCue = cue;

            cueEffectProperties_vsdPropertyGrid.ClearCategories();
            cueEffectProperties_vsdPropertyGrid.RefreshCategories();
            cueEffects_listView.Items.Clear();
            
            // Suspend the layout of the listview 
            cueEffects_listView.SuspendLayout();

            // A null cue leaves the list and property grid empty, but the layout is still resumed
            // below.
            if (cue != null)
            {
                // Create the imagelist to be used to store the effect bitmaps
                System.Windows.Forms.ImageList cueEffectsImageList = new System.Windows.Forms.ImageList();
                cueEffectsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
                if (smallIconsInListView == false)
                {
                    cueEffectsImageList.ImageSize = new System.Drawing.Size(128, 128);
                }
                else
                {
                    cueEffectsImageList.ImageSize = new System.Drawing.Size(64, 64);
                }                
                // A fresh image list is built on every call, so switching between 64 and 128 pixel
                // icons takes effect by calling this method again; the previous one is released
                // once replaced.
                System.Windows.Forms.ImageList oldImageList = cueEffects_listView.LargeImageList;
                cueEffects_listView.LargeImageList = cueEffectsImageList;
                if (oldImageList != null)
                {
                    oldImageList.Dispose();
                }

                // Build the effects list view
                for (int i = 0; i < cue.Effects.Count; i++)
                {
                    VisualScriptCueEffect effect = cue.Effects[i];
                    
                    // Grab the snapshot from the shell library
                    Shell sh = mainForm.effectLibrary.ShellLibrary.GetShell(effect.EffectName);
                    System.Drawing.Bitmap snapshot;
                    if (sh != null)
                    {
                        snapshot = sh.GetSnapshot();
                        if (snapshot == null)
                        {
                            snapshot = noSnapshotAvailableFixedBitmap;
                        }
                    }
                    else
                    {
                        snapshot = noSnapshotAvailableFixedBitmap;
                    }
                    // One image is added per effect, in effect order, before any fixed image. That
                    // keeps image index i equal to list item index i for the effect items below.
                    cueEffectsImageList.Images.Add(snapshot);

                    // create the item
                    System.Windows.Forms.ListViewItem item = cueEffects_listView.Items.Add("[" + effect.PositionName + "] " + effect.EffectName, i);

                    // Set the tag to the instance of the cue effect.
                    item.Tag = effect;

                    // Assign the proper group to the item
                    item.Group = cueEffects_listView.Groups["effects"];
                }

                // Build the camera list view item (this item will be placed at the end of the list view)
                if (cue.CameraSet == true)
                {
                    // The fixed images are appended after all effect snapshots. Their index is
                    // therefore only known after the Add call, as Count - 1. For example, 3
                    // effects plus a camera gives camera image index 3.
                    cueEffectsImageList.Images.Add(cameraSetFixedBitmap);
                    
                    System.Windows.Forms.ListViewItem item = cueEffects_listView.Items.Add(Utilities.messages.getMessage("cameraItem") + " [" + cue.CameraTransitionTime + "]", cueEffectsImageList.Images.Count - 1);

                    // Assign the proper group to the item
                    item.Group = cueEffects_listView.Groups["camera"];
                }

                // Build the scene split list view item (this item will be placed at the end of the list view)
                if (cue.NewScene == true)
                {
                    cueEffectsImageList.Images.Add(newSceneFixedBitmap);

                    System.Windows.Forms.ListViewItem item = cueEffects_listView.Items.Add(Utilities.messages.getMessage("sceneSplitItem"), cueEffectsImageList.Images.Count - 1);

                    // Assign the proper group to the item
                    item.Group = cueEffects_listView.Groups["sceneSplit"];
                }

                // Build the switch model list view item (this item will be placed at the end of the list view)
                if (cue.ModelName.Length > 0)
                {
                    cueEffectsImageList.Images.Add(switchModelFixedBitmap);

                    System.Windows.Forms.ListViewItem item = cueEffects_listView.Items.Add(Utilities.messages.getMessage("switchModelItem"), cueEffectsImageList.Images.Count - 1);

                    // Assign the proper group to the item
                    item.Group = cueEffects_listView.Groups["switchModel"];
                }

                // Select the first effect if at least one exist
                if (cueEffects_listView.Items.Count > 0)
                {
                    cueEffects_listView.SelectedIndices.Clear();
                    // Selecting index 0 raises SelectedIndexChanged, which fills the property
                    // grid. Index 0 is the first effect when there is one, otherwise the first
                    // fixed item.
                    cueEffects_listView.SelectedIndices.Add(0);
                }
            }

            // Resume the layout of the listview
            cueEffects_listView.ResumeLayout();
        }

        /// <summary>
        /// Selects an effect in the list based given its position name and shell name.
        /// </summary>
        /// <param name="posName">Position name of the effect to be selected.</param>
        /// <param name="shellName">Shell name of the effect to be selected.</param>
        public void SelectCueEffect(string posName, string shellName)
        {
            if (currentCue != null)
            {
                for (int i = 0; i < cueEffects_listView.Items.Count; i++)
                {
                    System.Windows.Forms.ListViewItem item = cueEffects_listView.Items[i];
                    VisualScriptCueEffect effect = (VisualScriptCueEffect)item.Tag;
                    if (effect != null)
                    {
                        // EndsWith lets shellName match an effect name that carries a longer
                        // prefix. The first item matching both position and name wins.
                        if (effect.PositionName.Equals(posName) && effect.EffectName.EndsWith(shellName))
                        {
                            cueEffects_listView.SelectedIndices.Clear();
                            cueEffects_listView.SelectedIndices.Add(i);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects the first effect from a cue based on a position name.
        /// </summary>
        /// <param name="posName">Position name of the effects to be selected.</param>
        public void SelectCueEffectByPosition(string posName)
        {
            if (currentCue != null)
            {
                for (int i = 0; i < cueEffects_listView.Items.Count; i++)
                {
                    System.Windows.Forms.ListViewItem item = cueEffects_listView.Items[i];
                    VisualScriptCueEffect effect = (VisualScriptCueEffect)item.Tag;
                    // Only effect items carry a Tag. The camera, scene split and switch model
                    // items have a null Tag and are skipped.
                    if (effect != null && effect.PositionName.Equals(posName))
                    {
                        cueEffects_listView.SelectedIndices.Clear();
                        cueEffects_listView.SelectedIndices.Add(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Build a string representation of the pan-tilt angles for an effect.
        /// </summary>
        /// <param name="cueEffect">The cue effect from which the angles are extracted.</param>
        /// <returns>A string of comma separated pan-tilt angles.</returns>
        private string BuildAnglesString(VisualScriptCueEffect cueEffect)
        {
            // The text is built as "pan-tilt" pairs joined by commas. For example, angles (0,45)
            // and (0,90) give "0-45,0-90". No angles give an empty string. The Angles handler
            // parses this same format back.
            string angles = "";
            for (int i = 0; i < cueEffect.AngleCount; i++)
            {
                angles += cueEffect.GetAngles(i).Pan + "-" + cueEffect.GetAngles(i).Tilt;
                if (i != cueEffect.AngleCount - 1)
                {
                    angles += ",";
                }
            }
            return angles;
        }

        /// <summary>
        /// Selected index changed event for the effects list view. Shows the proper properties for the selected effect.
        /// </summary>
        private void cueEffects_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            cueEffectProperties_vsdPropertyGrid.ClearCategories();
            if (cueEffects_listView.SelectedItems.Count == 1)
            {
                // Cue Effect selected
                System.Windows.Forms.ListViewItem item = cueEffects_listView.SelectedItems[0];

                // Every item added in ShowCueEffects is given a group. A missing group leaves the
                // grid cleared, and the shell tool is not switched.
                if (item.Group == null)
                {
                    return;  // How can this even happen?
                }

                // The group Name, not the item text, decides which property category is shown.
                // These names must match the group names set in the designer.
                if (item.Group.Name.Equals("effects"))
                {
                    VisualScriptCueEffect cueEffect = (VisualScriptCueEffect)cueEffects_listView.SelectedItems[0].Tag;

                    // Get a reference to the model that this effect is being applied to. This is necessary for the BERT tilt angles. Get the 
                    // model assigned to the site of this cue.
                    VisualModel model = mainForm.project.Environment.GetModel(mainForm.showPlayer.GetCurrentSite());


                    // Cue Effect category
                    VSDPropertyGridItemCategory cueEffectCategory = cueEffectProperties_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("effectDescriptionCategory"));
                    // The key strings "Caliber", "Height", "Duration" and "Angles" are what
                    // OnValueChanged matches to write values back. Captions come from the message
                    // table and can differ by language.
                    VSDPropertyGridItem cueEffectItem = cueEffectCategory.AddItem(Utilities.messages.getMessage("caliberPropertyCaption"), "Caliber", Utilities.messages.getMessage("caliberPropertyDescription"), VSDPropertyGridItemType.Integer);
                    ((VSDPropertyGridItemInteger)cueEffectItem).Value = cueEffect.Caliber;

                    cueEffectItem = cueEffectCategory.AddItem(Utilities.messages.getMessage("heightPropertyCaption"), "Height", Utilities.messages.getMessage("heightPropertyDescription"), VSDPropertyGridItemType.Integer);
                    ((VSDPropertyGridItemInteger)cueEffectItem).Value = cueEffect.Height;

                    cueEffectItem = cueEffectCategory.AddItem(Utilities.messages.getMessage("durationPropertyCaption"), "Duration", Utilities.messages.getMessage("durationPropertyDescription"), VSDPropertyGridItemType.Integer);
                    ((VSDPropertyGridItemInteger)cueEffectItem).Value = cueEffect.Duration;

                    // The in-place button on this item opens the tilt preset menu through
                    // OnInPlaceButtonDown, which keys on "Angles".
                    cueEffectItem = cueEffectCategory.AddItem(Utilities.messages.getMessage("anglesPropertyCaption"), "Angles", Utilities.messages.getMessage("anglesPropertyDescription"), VSDPropertyGridItemType.String);

                    // Build the angles string
                    string anglesString = BuildAnglesString(cueEffect);

                    ((VSDPropertyGridItemString)cueEffectItem).Value = anglesString;
                    ((VSDPropertyGridItemString)cueEffectItem).ShowInPlaceButton = true;
                }

                if (item.Group.Name.Equals("camera"))
                {
                    // Camera Set category
                    VSDPropertyGridItemCategory cameraSetCategory = cueEffectProperties_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("cameraPropertiesCategory"), "camera");
                    VSDPropertyGridItem cameraSetItem = cameraSetCategory.AddItem(Utilities.messages.getMessage("cameraTransitionTimePropertyCaption"), "transitionTime", Utilities.messages.getMessage("cameraTransitionTimePropertyDescription"), VSDPropertyGridItemType.Integer);
                    ((VSDPropertyGridItemInteger)cameraSetItem).Value = currentCue.CameraTransitionTime;
                }

                if (item.Group.Name.Equals("sceneSplit"))
                {
                    // Scene Split category
                    VSDPropertyGridItemCategory sceneSplitCategory = cueEffectProperties_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("sceneSplitPropertiesCategory"), "sceneSplit");
                    VSDPropertyGridItem sceneSplitItem = sceneSplitCategory.AddItem(Utilities.messages.getMessage("newSceneNamePropertyCaption"), "newSceneName", Utilities.messages.getMessage("newSceneNamePropertyDescription"), VSDPropertyGridItemType.String);
                    ((VSDPropertyGridItemString)sceneSplitItem).Value = currentCue.NewSceneName;
                }

                if (item.Group.Name.Equals("switchModel"))
                {
                    // Switch Model category
                    VSDPropertyGridItemCategory switchModelCategory = cueEffectProperties_vsdPropertyGrid.AddCategory(Utilities.messages.getMessage("switchModelPropertiesCategory"), "switchModel");
                    VSDPropertyGridItem switchModelItem = switchModelCategory.AddItem(Utilities.messages.getMessage("newModelNamePropertyCaption"), "newModelName", Utilities.messages.getMessage("newModelNamePropertyDescription"), VSDPropertyGridItemType.String);
                    ((VSDPropertyGridItemString)switchModelItem).Value = currentCue.ModelName;
                }

                // For any selection (except nothing selected), call this method to highlight the shell with the tool for quick changes.
                mainForm.changeShellParameters_toolStripButton_Click(sender, null);
            }
            else
            {
                // A multi-selection also ends up here, and its property grid is left empty.
                mainForm.cameraTool_toolStripButton_Click(sender, null);
            }

            // The grid is refreshed once at the end, after whichever category was added.
            cueEffectProperties_vsdPropertyGrid.RefreshCategories();
        }

        /// <summary>
        /// Value changed event for the cue effect property grid. Updates the model depending on what item is chagned using this property grid.
        /// </summary>
        private void cueEffectProperties_vsdPropertyGrid_OnValueChanged(VSDPropertyValueChangedEventArgs e)
        {            
            // Edits are only applied with exactly one item selected, which matches when the grid
            // shows any category.
            if (cueEffects_listView.SelectedItems.Count == 1)
            {
                // Cue Effect selected
                System.Windows.Forms.ListViewItem item = cueEffects_listView.SelectedItems[0];

                if (item.Group.Name.Equals("effects"))
                {
                    VisualScriptCueEffect cueEffect = (VisualScriptCueEffect)item.Tag;

                    if (e.Item.Key.Equals("Caliber"))
                    {
                        cueEffect.Caliber = ((VSDPropertyGridItemInteger)e.Item).Value;
                        mainForm.projectModified = true;
                        mainForm.scriptIsChanged = true;
                    }
                    if (e.Item.Key.Equals("Height"))
                    {
                        cueEffect.Height = ((VSDPropertyGridItemInteger)e.Item).Value;
                        mainForm.projectModified = true;
                        mainForm.scriptIsChanged = true;
                    }
                    if (e.Item.Key.Equals("Duration"))
                    {
                        cueEffect.Duration = ((VSDPropertyGridItemInteger)e.Item).Value;
                        mainForm.projectModified = true;
                        mainForm.scriptIsChanged = true;
                    }
                    if (e.Item.Key.Equals("Angles"))
                    {
                        string anglesString = ((VSDPropertyGridItemString)e.Item).Value;

                        // Steps:
                        //  1) Split the angles by comma.
                        //  2) For each item, split by -, and set the first as pan, and 
                        //     second as tilt.
                        //  3) If error, then undo the GUI to what the effect had.
                        //  4) if not, remove all the angles from this effect, and add new ones.

                        string[] st = anglesString.Split(new string[] {","}, StringSplitOptions.RemoveEmptyEntries);
                        string[] s;
                        int[] panAngles = null;
                        int[] tilt = null;
                        // The error flag starts true, so an empty string or one that is only
                        // commas counts as a syntax error. It does not clear all angles.
                        bool error = true;
                        
                        if (st != null)
                        {
                            if (st.Length > 0)
                            {
                                panAngles = new int[st.Length];
                                tilt = new int[st.Length];

                                error = false;
                                for (int i = 0; i < st.Length; i++)
                                {
                                    // Each entry must split into exactly two integer parts, pan
                                    // then tilt. For example, "0-45" gives pan 0 and tilt 45, while
                                    // "45" or "0-45-90" is rejected. A minus opening either part is
                                    // its sign, so "-30-20" gives pan -30 and tilt 20.
                                    s = st[i].Substring(1).Split(new string[] { "-" }, 2, StringSplitOptions.None);
                                    s[0] = st[i].Substring(0, 1) + s[0];

                                    if (s != null)
                                    {
                                        if (s.Length == 2)
                                        {
                                            if (int.TryParse(s[0], out panAngles[i]) == false)
                                            {
                                                error = true;
                                                break;
                                            }
                                            if (int.TryParse(s[1], out tilt[i]) == false)
                                            {
                                                error = true;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            error = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        error = true;
                                        break;
                                    }
                                }

                            }
                        }

                        // On error the grid text is put back to the effect's current angles, which
                        // were never touched. Parsing finishes before anything is changed.
                        if (error)
                        {
                            ((VSDPropertyGridItemString)e.Item).Value = BuildAnglesString(cueEffect);
                            MessageBox.Show(Utilities.messages.getMessage("anglesSyntaxError"));
                        }
                        else
                        {
                            // Remove all the angles
                            while (cueEffect.AngleCount > 0)
                            {
                                cueEffect.RemoveAngles(0);
                            }
                            // Add all the new angles
                            for (int i = 0; i < panAngles.Length; i++)
                            {
                                cueEffect.AddAngles(panAngles[i], tilt[i]);
                            }
                            mainForm.projectModified = true;
                            mainForm.scriptIsChanged = true;
                        }
                    }
                }
                
                if (item.Group.Name.Equals("camera"))
                {
                    if (e.Item.Key.Equals("transitionTime"))
                    {
                        // The project is marked modified for any edit in these groups, even if the
                        // key is not recognised.
                        currentCue.CameraTransitionTime = ((VSDPropertyGridItemInteger)e.Item).Value;
                    }
                    mainForm.projectModified = true;
                    mainForm.scriptIsChanged = true;
                }

                if (item.Group.Name.Equals("sceneSplit"))
                {
                    if (e.Item.Key.Equals("newSceneName"))
                    {
                        currentCue.NewSceneName = ((VSDPropertyGridItemString)e.Item).Value;
                    }
                    mainForm.projectModified = true;
                    mainForm.scriptIsChanged = true;
                }

                if (item.Group.Name.Equals("switchModel"))
                {
                    if (e.Item.Key.Equals("newModelName"))
                    {
                        currentCue.ModelName = ((VSDPropertyGridItemString)e.Item).Value;
                    }
                    mainForm.projectModified = true;
                    mainForm.scriptIsChanged = true;
                }
            }
        }

        /// <summary>
        /// Copies any selected entities in the listview to the cue clipboard.
        /// </summary>
        private void CopyEntities()
        {
            // With nothing selected, the clipboard keeps its earlier contents instead of being
            // emptied.
            if (cueEffects_listView.SelectedItems.Count > 0)
            {
                // Clear the copied cue cetities
                copiedCueEntities.Effects.Clear();
                // The fields are reset so that a new copy never mixes with camera, scene or model
                // data from an earlier copy.
                copiedCueEntities.CameraSet = false;
                copiedCueEntities.ModelName = "";
                copiedCueEntities.NewScene = false;

                for (int i = 0; i < cueEffects_listView.SelectedItems.Count; i++)
                {
                    System.Windows.Forms.ListViewItem item = cueEffects_listView.SelectedItems[i];

                    if (item.Group.Name.Equals("effects"))
                    {
                        VisualScriptCueEffect cueEffect = (VisualScriptCueEffect)item.Tag;
                        // A clone is stored, so later edits to the cue's effect do not change what
                        // gets pasted.
                        copiedCueEntities.Effects.Add(cueEffect.CloneCueEffect());
                    }
                    if (item.Group.Name.Equals("camera"))
                    {
                        // The camera item copies the full camera pose and the transition time, not
                        // just the flag.
                        copiedCueEntities.CameraSet = true;
                        copiedCueEntities.CameraRX = currentCue.CameraRX;
                        copiedCueEntities.CameraRY = currentCue.CameraRY;
                        copiedCueEntities.CameraRZ = currentCue.CameraRZ;
                        copiedCueEntities.CameraX = currentCue.CameraX;
                        copiedCueEntities.CameraY = currentCue.CameraY;
                        copiedCueEntities.CameraZ = currentCue.CameraZ;
                        copiedCueEntities.CameraTransitionTime = currentCue.CameraTransitionTime;
                    }
                    if (item.Group.Name.Equals("sceneSplit"))
                    {
                        copiedCueEntities.NewScene = true;
                        copiedCueEntities.NewSceneName = currentCue.NewSceneName;
                    }
                    if (item.Group.Name.Equals("switchModel"))
                    {
                        // A non-empty ModelName on the clipboard is what marks a copied model
                        // switch, since there is no separate flag.
                        copiedCueEntities.ModelName = currentCue.ModelName;
                    }
                }
            }
        }

        /// <summary>
        /// Cuts the selected entities in the listview. Copies the entities to the clipboard, then removes them from the cue.
        /// </summary>
        private void CutEntities()
        {
            // First, copy the entities currently selected in the list view.
            CopyEntities();

            // Then delete the selected entities
            for (int i = 0; i < cueEffects_listView.SelectedItems.Count; i++)
            {
                System.Windows.Forms.ListViewItem item = cueEffects_listView.SelectedItems[i];

                if (item.Group.Name.Equals("effects"))
                {
                    VisualScriptCueEffect cueEffect = (VisualScriptCueEffect)item.Tag;
                    currentCue.Effects.Remove(cueEffect);
                }
                if (item.Group.Name.Equals("camera"))
                {
                    // The camera pose values are left in the cue. Only the flag hides the camera
                    // item.
                    currentCue.CameraSet = false;
                }
                if (item.Group.Name.Equals("sceneSplit"))
                {
                    currentCue.NewScene = false;
                    currentCue.NewSceneName = "";
                }
                if (item.Group.Name.Equals("switchModel"))
                {
                    currentCue.ModelName = "";
                }
            }

            cueEffectProperties_vsdPropertyGrid.ClearCategories();
            cueEffectProperties_vsdPropertyGrid.RefreshCategories();
            // Rebuilding the list drops the items whose data was just removed.
            ShowCueEffects(currentCue);
        }

        /// <summary>
        /// Pastes any entities that are in the cue clipboard to the current cue.
        /// </summary>
        private void PasteEntities()
        {
            if (currentCue != null)
            {
                // Paste the entities currently in the clipboard to the end of the cue
                for (int i = 0; i < copiedCueEntities.Effects.Count; i++)
                {
                    // Make sure to add a clone of the effect, not the actual instance.
                    currentCue.Effects.Add(copiedCueEntities.Effects[i].CloneCueEffect());
                }
                if (copiedCueEntities.CameraSet == true)
                {
                    // A cue holds one camera, one scene split and one model switch. Pasting any of
                    // them overwrites the value the cue already had.
                    currentCue.CameraSet = true;
                    currentCue.CameraRX = copiedCueEntities.CameraRX;
                    currentCue.CameraRY = copiedCueEntities.CameraRY;
                    currentCue.CameraRZ = copiedCueEntities.CameraRZ;
                    currentCue.CameraX = copiedCueEntities.CameraX;
                    currentCue.CameraY = copiedCueEntities.CameraY;
                    currentCue.CameraZ = copiedCueEntities.CameraZ;
                    currentCue.CameraTransitionTime = copiedCueEntities.CameraTransitionTime;
                }
                if (copiedCueEntities.NewScene == true)
                {
                    currentCue.NewScene = true;
                    currentCue.NewSceneName = copiedCueEntities.NewSceneName;
                }
                // An empty model name on the clipboard means no model switch was copied, so the
                // cue's own model is kept.
                if (copiedCueEntities.ModelName.Length > 0)
                {
                    currentCue.ModelName = copiedCueEntities.ModelName;
                }
                
                cueEffectProperties_vsdPropertyGrid.ClearCategories();
                cueEffectProperties_vsdPropertyGrid.RefreshCategories();
                ShowCueEffects(currentCue);
            }
        }
        
        /// <summary>
        /// Key down event for the effects list view.
        /// </summary>
        private void cueEffects_listView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control) // control is down.
            {
                if (e.KeyCode == Keys.C) // Control+C
                {
                    CopyEntities();
                }
                if (e.KeyCode == Keys.X) // Control+X
                {
                    CutEntities();
                    // The project is marked changed even if nothing was selected and nothing was
                    // cut.
                    mainForm.scriptIsChanged = true;
                    mainForm.projectModified = true;
                }
                if (e.KeyCode == Keys.V) // Control+V
                {
                    PasteEntities();
                    mainForm.scriptIsChanged = true;
                    mainForm.projectModified = true;
                }
            }
            else
            {
                // Both the Delete and Cancel key codes delete the selection, after a Yes/No
                // confirmation.
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Cancel) // Delete/Cancel key
                {
                    if (cueEffects_listView.SelectedItems.Count > 0 && currentCue != null)
                    {
                        if (DialogResult.Yes == MessageBox.Show(Utilities.messages.getMessage("deleteSelectedEntities"), "PyroCreator Message", MessageBoxButtons.YesNo))
                        {
                            // The loop walks the selection from last to first. Only cue data is
                            // changed, and the list is rebuilt once after the loop.
                            for (int i = cueEffects_listView.SelectedItems.Count - 1; i >= 0; i--)
                            {

                                if (cueEffects_listView.SelectedItems[i].Group.Name.Equals("effects"))
                                {
                                    VisualScriptCueEffect cueEffect = (VisualScriptCueEffect)cueEffects_listView.SelectedItems[i].Tag;
                                    currentCue.Effects.Remove(cueEffect);
                                }
                                else if (cueEffects_listView.SelectedItems[i].Group.Name.Equals("camera"))
                                {
                                    // As with cut, only the camera flag is cleared and the pose
                                    // values stay.
                                    currentCue.CameraSet = false;
                                }
                                else if (cueEffects_listView.SelectedItems[i].Group.Name.Equals("sceneSplit"))
                                {
                                    currentCue.NewScene = false;
                                    currentCue.NewSceneName = "";
                                }
                                else if (cueEffects_listView.SelectedItems[i].Group.Name.Equals("switchModel"))
                                {
                                    currentCue.ModelName = "";
                                }
                            }
                            cueEffectProperties_vsdPropertyGrid.ClearCategories();
                            cueEffectProperties_vsdPropertyGrid.RefreshCategories();
                            ShowCueEffects(currentCue);
                            mainForm.scriptIsChanged = true;
                            mainForm.projectModified = true;

                            // The waveform back buffer is rebuilt after a delete. Cut and paste do
                            // not do this.
                            mainForm.UpdateWaveformBackBuffer();
                            mainForm.RefreshWaveformPanels();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checked changed event for the Small Icons radio button.
        /// </summary>
        private void smallIcons_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (smallIcons_radioButton.Checked == true)
            {
                smallIconsInListView = true;
                // Switching the radio buttons raises CheckedChanged on both of them, so the list
                // is rebuilt twice with the same final icon size.
                ShowCueEffects(currentCue);
            }
            else
            {
                smallIconsInListView = false;
                ShowCueEffects(currentCue);
            }
        }

        /// <summary>
        /// Checked changed event for th elarge icons radio button.
        /// </summary>
        private void largeIcons_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (largeIcons_radioButton.Checked == true)
            {
                smallIconsInListView = false;
                ShowCueEffects(currentCue);
            }
            else
            {
                smallIconsInListView = true;
                ShowCueEffects(currentCue);
            }
        }

        /// <summary>
        /// Sets an angle preset to be applied to the currently selected effect.
        /// </summary>
        /// <param name="tiltAngles">The angle presets to apply to the selected angls.</param>
        private void SetAnglePreset(int[] tiltAngles)
        {
            // A preset applies only to a single selected effect item. Other selections are
            // ignored.
            if (cueEffects_listView.SelectedItems.Count == 1)
            {
                // Cue Effect selected
                System.Windows.Forms.ListViewItem item = cueEffects_listView.SelectedItems[0];

                if (item.Group.Name.Equals("effects"))
                {
                    VisualScriptCueEffect cueEffect = (VisualScriptCueEffect)item.Tag;

                    // Remove all the angles
                    while (cueEffect.AngleCount > 0)
                    {
                        cueEffect.RemoveAngles(0);
                    }
                    // Add all the new angles
                    for (int i = 0; i < tiltAngles.Length; i++)
                    {
                        // Presets set tilt only, and every pan is reset to 0. For example, the
                        // 45-90-135 preset leaves three angles: (0,45), (0,90) and (0,135).
                        cueEffect.AddAngles(0, tiltAngles[i]);
                    }
                    // Calling the selection handler directly rebuilds the grid so the Angles text
                    // shows the new values. It also re-runs the tool switch in the main window.
                    cueEffects_listView_SelectedIndexChanged(null, null);
                    mainForm.scriptIsChanged = true;
                    mainForm.projectModified = true;
                }
            }
        }

        /// <summary>
        /// Menu item click event for the angle preset 90°.
        /// </summary>
        private void anglePreset90_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            int[] tiltAngles = new int[] { 90 };
            SetAnglePreset(tiltAngles);
        }

        /// <summary>
        /// Menu item click event for the angle preset 45-90-135°.
        /// </summary>
        private void anglePreset45_90_135_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            int[] tiltAngles = new int[] { 45, 90, 135 };
            SetAnglePreset(tiltAngles);
        }

        /// <summary>
        /// Menu item click event for the angle preset 45-67-90-112-135°.
        /// </summary>
        private void anglePreset45_67_90_112_135_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            int[] tiltAngles = new int[] { 45, 67, 90, 112, 135 };
            SetAnglePreset(tiltAngles);
        }

        /// <summary>
        /// Menu item click event for the angle preset 45-135°.
        /// </summary>
        private void anglePreset45_135_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            int[] tiltAngles = new int[] { 45, 135 };
            SetAnglePreset(tiltAngles);
        }

        /// <summary>
        /// Menu item click event for the angle preset 67-112°.
        /// </summary>
        private void anglePreset67_112_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            int[] tiltAngles = new int[] { 67, 112 };
            SetAnglePreset(tiltAngles);
        }

        /// <summary>
        /// Menu item click event for the angle preset 67-90-112°.
        /// </summary>
        private void anglePreset67_90_112_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            int[] tiltAngles = new int[] { 67, 90, 112 };
            SetAnglePreset(tiltAngles);
        }
       
        /// <summary>
        /// In-place button down event for the properties grid. If the in-place button is clicked on a Tilt Angle property, then it shows the context menu
        /// of tilt angle preset options.
        /// </summary>
        private void cueEffectProperties_vsdPropertyGrid_OnInPlaceButtonDown(VSDPropertyInPlaceButtonDownEventArgs e)
        {
            if (e.Item.Key.Equals("Angles"))
            {
                // The menu opens at the current cursor position, not next to the grid item.
                anglePresets_contextMenuStrip.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// Double-click event for the Cue Effects list view. Double clicking on a list view effect item causes the correpsonding effect to be shot if the current site is within
        /// bounds.
        /// </summary>
        private void cueEffects_listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (cueEffects_listView.SelectedItems.Count > 0)
            {
                for (int i = 0; i < cueEffects_listView.SelectedItems.Count; i++)
                {
                    System.Windows.Forms.ListViewItem item = cueEffects_listView.SelectedItems[i];
                    // Only effect items can be shot. Camera, scene split and model switch items in
                    // the selection are skipped.
                    if (item.Group.Name.Equals("effects"))
                    {
                        // Shoot the effect
                        VisualScriptCueEffect cueEffect = (VisualScriptCueEffect)item.Tag;

                        // Extract the RGB components as integers
                        int[] colorRGB = Utilities.GetColorArrayFromColorString(cueEffect.ColorString);

                        // The site and its model are looked up for each selected effect, so
                        // effects are shot at the current site's positions, not at any stored
                        // site.
                        int currentSite = mainForm.showPlayer.GetCurrentSite();
                        // The current site must index an existing model before GetModel is called.
                        // Otherwise nothing is shot.
                        if (currentSite >= 0 && currentSite < mainForm.project.Environment.ModelCount)
                        {
                            VisualModel model = mainForm.project.Environment.GetModel(currentSite);
                            VisualModelPosition position = model.PositionCollection.GetPosition(cueEffect.PositionName);

                            // Shoot the effect for each angle.
                            for (int j = 0; j < cueEffect.AngleCount; j++)
                            {
                                // Caliber, height, pan and tilt are stored as integers and passed
                                // as floats. Duration is passed unchanged.
                                mainForm.ShootEffect(cueEffect.EffectName, cueEffect.Caliber, cueEffect.Height, cueEffect.Duration, colorRGB, cueEffect.GetAngles(j).Pan, cueEffect.GetAngles(j).Tilt, position.X, position.Y, position.Z);
                            }
                        }
                    }
                }
            }
        }
    }
}

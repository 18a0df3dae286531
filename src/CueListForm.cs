/*
 * Shows a visual script as a read-only grid with one row per world change, camera setting and
 * effect of each cue, and exports the project's script to a file. UpdateScript rebuilds every row
 * from the script it is given. Each row is first filled by CreateRowTemplate with the cue number,
 * the cue time, the time to the next cue and default values, and UpdateScript then overwrites the
 * columns that belong to that kind of row. The owner must set mainForm before UpdateScript, the
 * close handler or either button runs, because each of them reads the project, the effects form,
 * the effect library or the menu item through it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalroTix
{
    public partial class CueListForm : Form
    {
        /// <summary>
        /// Every use dereferences this field without a null check, so it must be assigned before
        /// the form is used.
        /// </summary>
        public MainForm mainForm;

        public CueListForm()
        {
            InitializeComponent();
            Utilities.SetFormMessages(this);
        }

        /// <summary>
        /// Fills the columns that all rows of cue index share, so callers only write the columns
        /// for their row kind. index must lie in 0..CueCount-1.
        /// </summary>
        private void CreateRowTemplate(DataGridViewRow row, VSDSupport.VisualCreator.VisualScript script, int index)
        {
            VSDSupport.VisualCreator.VisualScriptCue cue = script.Cues[index];

            int hours, minutes, seconds, frames;
            // Splits the cue time into hours, minutes, seconds and frames, which feed both the
            // packed TIME value and the four two-digit columns.
            Utilities.GetHHMMSSFF(cue.Time, out hours, out minutes, out seconds, out frames);

            int next_hours, next_minutes, next_seconds, next_frames;
            // The last cue has no successor, so its NEXT column shows 00:00:00.
            if (index != script.CueCount - 1)
            {
                Utilities.GetHHMMSSFF(script.Cues[index + 1].Time - cue.Time, out next_hours, out next_minutes, out next_seconds, out next_frames);
            }
            else
            {
                next_hours = 0;
                next_minutes = 0;
                next_seconds = 0;
                next_frames = 0;
            }

            row.Cells["CUE_field"].Value = index.ToString();
            // Packs the time into one int, with frames in the low byte and hours in the top byte.
            // For 01:02:03:04 this is 4 + 768 + 131072 + 16777216 = 16909060 (0x01020304). Unlike
            // the other columns, this cell holds a number rather than a string.
            row.Cells["TIME_field"].Value = frames + (seconds << 8) + (minutes << 16) + (hours << 24);
            row.Cells["HH_field"].Value = hours.ToString("D2");
            row.Cells["MM_field"].Value = minutes.ToString("D2");
            row.Cells["SS_field"].Value = seconds.ToString("D2");
            row.Cells["FF_field"].Value = frames.ToString("D2");
            // The gap to the next cue shows hours, minutes and seconds only, and its frames are
            // dropped.
            row.Cells["NEXT_field"].Value = next_hours.ToString("D2") + ":" + next_minutes.ToString("D2") + ":" + next_seconds.ToString("D2");
            row.Cells["EventDescription_field"].Value = "";
            // These are defaults. Effect rows later overwrite PFT and DUR, while world and camera
            // rows keep them.
            row.Cells["PFT_field"].Value = "0";
            row.Cells["ADDR_field"].Value = "0";
            row.Cells["CGHZ_field"].Value = "0";
            row.Cells["POS_field"].Value = "";
            row.Cells["ANGLE_field"].Value = "";
            row.Cells["QTY_field"].Value = "1";
            row.Cells["CAL_field"].Value = "";
            row.Cells["TYPE_field"].Value = "";
            row.Cells["DUR_field"].Value = "0000";
            row.Cells["EffectDescription_field"].Value = "";
            row.Cells["REF_field"].Value = "";
            row.Cells["MFG_field"].Value = "";
            row.Cells["MAGAZINE_field"].Value = "";
            row.Cells["PRICE1_field"].Value = "";
            row.Cells["PRICE2_field"].Value = "";
            row.Cells["PRICE3_field"].Value = "";
            row.Cells["CUSTOM1_field"].Value = "";
            row.Cells["CUSTOM2_field"].Value = "";
            row.Cells["PAN_field"].Value = "";
            row.Cells["TILT_field"].Value = "";
            row.Cells["CAMERA_field"].Value = "";
            row.Cells["VISUALREFERENCE_field"].Value = "";
            row.Cells["BEAM_field"].Value = "";
            row.Cells["WORLD_field"].Value = "";
            row.Cells["OBJECT_field"].Value = "";
        }

        /// <summary>
        /// Empties the grid and repaints it immediately.
        /// </summary>
        public void ClearScript()
        {
            script_dataGridView.Rows.Clear();
            script_dataGridView.Refresh();
        }

        /// <summary>
        /// Replaces the whole grid with rows built from script. The fov value appears only in
        /// camera rows and is the same for every cue.
        /// </summary>
        public void UpdateScript(VSDSupport.VisualCreator.VisualScript script, int fov)
        {
            VSDSupport.VisualCreator.VisualScriptCue cue;
            VSDSupport.VisualCreator.VisualScriptCueEffect effect;
            DataGridViewRow row;
            string angles_pan, angles_tilt;
            CreatorEffectManager effectManager = null;

            // The effect manager is used only while the project's effect-manager file exists on
            // disk. Otherwise it stays null and effect rows fall back to shell descriptions.
            if (System.IO.File.Exists(mainForm.project.EffectManagerFilename))
            {
                effectManager = mainForm.effectsForm.effectManager;
            }

            // The grid is cleared first, so each call replaces the rows rather than adding to
            // them.
            script_dataGridView.Rows.Clear();

            script_dataGridView.SuspendLayout();

            for (int i = 0; i < script.CueCount; i++)
            {
                cue = script.Cues[i];

                // A cue yields a world row if it has a model name, a camera row if CameraSet is
                // true, and one row per effect, in that order, all with the same CUE number. For
                // example, a model plus a camera plus two effects gives four rows. A cue with none
                // of these gives no row.
                if (cue.ModelName.Length > 0)
                {
                    int world_index = script_dataGridView.Rows.Add();
                    row = script_dataGridView.Rows[world_index];
                    CreateRowTemplate(row, script, i);
                    row.Cells["WORLD_field"].Value = cue.ModelName;
                }

                if (cue.CameraSet)
                {
                    int camera_index = script_dataGridView.Rows.Add();
                    row = script_dataGridView.Rows[camera_index];
                    CreateRowTemplate(row, script, i);
                    // Builds camera(x*y*z*rx*ry*rz*fov*transition). The floats are written with
                    // "." as the separator.
                    row.Cells["CAMERA_field"].Value = "camera("
                                                     + Utilities.FloatToString(cue.CameraX, ".") + "*"
                                                     + Utilities.FloatToString(cue.CameraY, ".") + "*"
                                                     + Utilities.FloatToString(cue.CameraZ, ".") + "*"
                                                     + Utilities.FloatToString(cue.CameraRX, ".") + "*"
                                                     + Utilities.FloatToString(cue.CameraRY, ".") + "*"
                                                     + Utilities.FloatToString(cue.CameraRZ, ".") + "*"
                                                     + fov.ToString() + "*"
                                                     + cue.CameraTransitionTime.ToString() + ")";
                }

                for (int j = 0; j < cue.Effects.Count; j++)
                {
                    effect = cue.Effects[j];
                    int effect_index = script_dataGridView.Rows.Add();
                    row = script_dataGridView.Rows[effect_index];
                    CreateRowTemplate(row, script, i);
                    // The shell can be null; it is checked before its description is read.
                    VSDSupport.Shell shell = mainForm.effectLibrary.ShellLibrary.GetShell(effect.EffectName);

                    row.Cells["POS_field"].Value = effect.PositionName;
                    row.Cells["CAL_field"].Value = effect.Caliber;
                    row.Cells["DUR_field"].Value = Utilities.GetScriptDurationFromMillis(effect.Duration);

                    angles_pan = "";
                    angles_tilt = "";
                    // Joins the angles with "-". For example, angles (10,20) and (30,40) give PAN
                    // "10-30" and TILT "20-40". With no angles both cells are empty.
                    for (int k = 0; k < effect.AngleCount; k++)
                    {
                        angles_pan += effect.Angles[k].Pan;
                        angles_tilt += effect.Angles[k].Tilt;
                        if (k != effect.AngleCount - 1)
                        {
                            angles_pan += "-";
                            angles_tilt += "-";
                        }
                    }

                    row.Cells["PAN_field"].Value = angles_pan;
                    row.Cells["TILT_field"].Value = angles_tilt;

                    // Builds shoot(name*color*caliber*half height).
                    row.Cells["VISUALREFERENCE_field"].Value = "shoot("
                                                                + effect.EffectName + "*"
                                                                + effect.ColorString + "*"
                                                                + effect.Caliber.ToString() + "*"
                                                                + (effect.Height / 2).ToString()
                                                                + ")";

                    row.Cells["TYPE_field"].Value = effect.EffectName;
                    // There are three cases. If a descriptor is found, five columns come from it.
                    // If there is a manager but no descriptor, those columns are blanked, PFT
                    // becomes the integer 1, and the description comes from the shell if it
                    // exists. If there is no manager at all, the description keeps the template's
                    // empty value unless a shell supplies one.
                    if (effectManager != null)
                    {
                        CreatorEffectDescriptor desc = effectManager.GetDescriptorFromEffectName(effect.EffectName);
                        if (desc != null)
                        {
                            row.Cells["REF_field"].Value = desc.effectRef;
                            row.Cells["PFT_field"].Value = desc.effectPft;
                            row.Cells["CUSTOM1_field"].Value = desc.custom1;
                            row.Cells["CUSTOM2_field"].Value = desc.custom2;
                            row.Cells["EffectDescription_field"].Value = desc.effectDescription;
                        }
                        else
                        {
                            row.Cells["REF_field"].Value = "";
                            row.Cells["PFT_field"].Value = 1;
                            row.Cells["CUSTOM1_field"].Value = "";
                            row.Cells["CUSTOM2_field"].Value = "";
                            row.Cells["EffectDescription_field"].Value = "";
                            if (shell != null)
                            {
                                row.Cells["EffectDescription_field"].Value = shell.Description;
                            }
                        }
                    }
                    else
                    {
                        row.Cells["REF_field"].Value = "";
                        row.Cells["PFT_field"].Value = 1;
                        row.Cells["CUSTOM1_field"].Value = "";
                        row.Cells["CUSTOM2_field"].Value = "";
                        if (shell != null)
                        {
                            row.Cells["EffectDescription_field"].Value = shell.Description;
                        }
                    }
                }
            }

            script_dataGridView.ResumeLayout(false);
            script_dataGridView.Refresh();
        }

        private void CueListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the user's close is turned into a hide; the application's exit, a shutdown or
            // the main window closing close the form.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            // Flips the main window's menu check rather than clearing it.
            mainForm.cueListWindowToolStripMenuItem.Checked = !mainForm.cueListWindowToolStripMenuItem.Checked;
            this.Hide();
            // Cancelling the close keeps the form and its rows alive so it can be shown again.
            e.Cancel = true;
        }

        private void refresh_button_Click(object sender, EventArgs e)
        {
            // The rebuild goes through the main form, which holds the project data this form does
            // not keep.
            mainForm.UpdateScriptTable();
        }

        private void export_button_Click(object sender, EventArgs e)
        {
            string filename;

            // An empty name skips the export.
            filename = Utilities.SelectNewFilename("", Utilities.creatorCHRFilter + "|" + Utilities.creatorXLSFilter);

            if (filename.Length > 0)
            {
                // The extension is matched without regard to case. A name that ends in neither
                // .chr nor .xls exports nothing.
                if (filename.ToLower().EndsWith(".chr"))
                {
                    ScriptUtilities.ExportCHRScriptFromProject(mainForm.project, filename);
                }
                if (filename.ToLower().EndsWith(".xls"))
                {
                    ScriptUtilities.ExportXLSScriptFromProject(mainForm.project, filename);
                }
            }

        }
    }
}

/*
 * Collects static helpers for the WinForms user interface. File and folder dialogs hand back the
 * previous value when the user cancels. Paths are split as plain strings. Times convert between
 * milliseconds and minute/second/frame forms at 30 frames per second. Numbers are parsed
 * leniently, and message forms are sized to fit their text. InitializeGlobalMessages must run
 * before any Set*Messages method, because it fills the shared messages field they read and
 * replaces the built-in tool descriptions with localized text. The remaining helpers decode
 * dash-separated hex colour strings, truncate strings, test an effect library by loading it, and
 * copy files in 4 KB blocks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using VSDSupport.VisualCreator;
using System.Globalization;
using System.IO;

namespace DalroTix
{
    public enum SceneManagerMode
    {
        Import,
        Export,
        Create
    }

    public enum CreatorURItemType
    {
        None,
        Script,
        Positions,
        Models
    }

    public enum APPLICATION_VERSION
    {
        ONLINE,
        PRO
    }

    public class Utilities
    {
        public const APPLICATION_VERSION version = APPLICATION_VERSION.PRO;

        /// <summary>
        /// Each filter alternates a description and a pattern, separated by '|', in the format the
        /// file dialogs expect; these are passed as the filter argument of the Select* methods
        /// below.
        /// </summary>
        public const string creatorProjectFilter = "Visual Show Creator project filename (*.vsc)|*.vsc";
        public const string creatorSceneAndProjectFilter = "Visual Show Creator scene filename (*.vss)|*.vss|Visual Show Creator project filename (*.vsc)|*.vsc";
        public const string creatorModelFilter = "Google Sketchup models (*.skp)|*.skp|3DS Models (*.3ds)|*.3ds|Bitmaps (*.jpg;*.bmp)|*.jpg;*.bmp";
        public const string creatorMusicFilter = "Music Files (*.wav;*.mp3)|*.wav;*.mp3";
        public const string creatorEffectLibraryFilter = "Visual Show Director Effects Library (*.lib)|*.lib";
        public const string creatorEffectManagerFilter = "Visual Show Director Effect Manager File (*.efx)|*.efx";
        public const string creatorPictureFilter = "Bitmaps (*.jpg;*.bmp)|*.jpg;*.bmp";
        public const string creatorPOSFilter = "Visual Show Director Position files (*.pos)|*.pos";
        public const string creatorSCXFilter = "Visual Show Director Script files (*.scx)|*.scx";
        public const string creatorZIPFilter = "ZIP files (*.zip)|*.zip";
        public const string creatorLayoutFilter = "DalroTix Layout files (*.clayout)|*.clayout";
        public const string creatorAVIFilter = "AVI video format (*.avi)|*.avi";
        public const string creatorVFXFilter = "VSDPlayer files (*.vfx)|*.vfx";
        public const string creatorPYRFilter = "Visual Show Director project files (*.pyr)|*.pyr";
        public const string creatorCHRFilter = "Visual Show Director Viewer Script files (*.chr)|*.chr";
        public const string creatorXLSFilter = "Excel files (*.xls)|*.xls";

        //Interop calls
        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetWindowPos(Int32 hWnd, // window handle
                                               Int32 hWndInsertAfter, // placement-order handle
                                               Int32 x, // horizontal position
                                               Int32 y, // vertical position
                                               Int32 cx, // width
                                               Int32 cy, // height
                                               UInt32 uflags);

        //Other global functions
        public static string SelectExistingFilename(string oldFilename, string filter)
        {
            // The chosen path is returned only on OK. Cancelling or closing the dialog returns
            // oldFilename unchanged, so callers can assign the result straight back to the value
            // they already hold.
            OpenFileDialog oDialog;

            oDialog = new OpenFileDialog();
            oDialog.Filter = filter;
            if (oDialog.ShowDialog() == DialogResult.OK) return oDialog.FileName;
            return oldFilename;
        }

        /// <summary>
        /// Same fallback rule as SelectExistingFilename, but through a save dialog, so the returned
        /// path may name a file that does not exist yet.
        /// </summary>
        public static string SelectNewFilename(string oldFilename, string filter)
        {
            SaveFileDialog oDialog;

            oDialog = new SaveFileDialog();
            oDialog.Filter = filter;
            if (oDialog.ShowDialog() == DialogResult.OK) return oDialog.FileName;
            return oldFilename;
        }

        /// <summary>
        /// Overload that also opens the dialog in startingDirectory; the cancel result is still
        /// oldFilename.
        /// </summary>
        public static string SelectExistingFilename(string oldFilename, string filter,string startingDirectory)
        {
            OpenFileDialog oDialog;

            oDialog = new OpenFileDialog();
            oDialog.Filter = filter;
            oDialog.InitialDirectory = startingDirectory;
            if (oDialog.ShowDialog() == DialogResult.OK) return oDialog.FileName;
            return oldFilename;
        }

        public static string SelectNewFilename(string oldFilename, string filter, string startingDirectory)
        {
            SaveFileDialog oDialog;

            oDialog = new SaveFileDialog();
            oDialog.Filter = filter;
            oDialog.InitialDirectory = startingDirectory;
            if (oDialog.ShowDialog() == DialogResult.OK) return oDialog.FileName;
            return oldFilename;
        }

        /// <summary>
        /// Shows caption as the folder browser's description and returns SelectedPath on OK;
        /// otherwise oldDirectoryPath comes back unchanged.
        /// </summary>
        public static string SelectDirectory(string oldDirectoryPath, string caption)
        {
            FolderBrowserDialog oDialog;

            oDialog = new FolderBrowserDialog();

            oDialog.Description = caption;
            if (oDialog.ShowDialog() == DialogResult.OK) return oDialog.SelectedPath;

            return oldDirectoryPath;
        }

        /// <summary>
        /// Cuts after the last '\' or '/' and keeps that separator, so "C:\a\b.txt" gives "C:\a\".
        /// With no separator the whole input comes back rather than an empty string.
        /// </summary>
        public static string GetPath(string filename)
        {
            int pos;

            pos = filename.LastIndexOfAny(new char[] { '\\', '/' });
            if ((pos >= 0) && (pos < filename.Length)) return filename.Substring(0, pos + 1);

            return filename;
        }

        /// <summary>
        /// Keeps what follows the last '\' or '/': "C:\a\b.txt" gives "b.txt", a path ending in a
        /// separator gives "", and a bare name is returned as is.
        /// </summary>
        public static string GetFilename(string path)
        {
            int pos;

            pos = path.LastIndexOfAny(new char[] { '\\', '/' });
            if ((pos >= 0) && (pos < path.Length)) path = path.Substring(pos + 1);

            return path;
        }

        /// <summary>
        /// The directory part is removed first, so dots in folder names are ignored. Only the last
        /// dot ends the name: "C:\v1.2\x.tar.gz" gives "x.tar", and "song" stays "song".
        /// </summary>
        public static string GetFilenameNoExtension(string path)
        {
            int pos;

            pos = path.LastIndexOfAny(new char[] { '\\', '/' });
            if ((pos >= 0) && (pos < path.Length)) path = path.Substring(pos + 1);

            pos = path.LastIndexOf(".");
            if ((pos >= 0) && (pos < path.Length)) return path.Substring(0, pos);

            return path;
        }

        /// <summary>
        /// Splits milliseconds into clock fields, where ff is the frame within the second at 30
        /// frames per second. For 3,723,500 ms: ff = 500*30/1000 = 15, ss = 3723 % 60 = 3, mm = 62
        /// % 60 = 2, hh = 1. Hours wrap at 24.
        /// </summary>
        public static void GetHHMMSSFF(int timeMillis, out int hh, out int mm, out int ss, out int ff)
        {
            ff = (timeMillis % 1000) * 30 / 1000;
            ss = (timeMillis / 1000) % 60;
            mm = (timeMillis / (60 * 1000)) % 60;
            hh = (timeMillis / (3600 * 1000)) % 24;
        }

        /// <summary>
        /// Packs the time as ff + ss*100 + mm*6000, which equals frames plus total seconds times
        /// 100, because mm*6000 is mm*60*100. For 83,500 ms: ff = 15, ss = 23, mm = 1, giving 8315.
        /// Hours from GetHHMMSSFF are not included.
        /// </summary>
        public static int GetScriptDurationFromMillis(int time)
        {
            int hh, mm, ss, ff;

            GetHHMMSSFF(time, out hh, out mm, out ss, out ff);

            return ff + ss * 100 + mm * 6000;
        }

        /// <summary>
        /// Reverses GetScriptDurationFromMillis. time/100 is the total number of seconds, minutes
        /// included, and the last two digits are frames. For 8315: 15 frames give 15*1000/30 = 500
        /// ms and 83 s give 83,000 ms, so 83,500. Frames truncate to whole milliseconds, so one
        /// frame gives 33.
        /// </summary>
        public static int GetMillisFromScriptDuration(int time)
        {
            int ss, ff;

            ff = time % 100;
            ss = time / 100;

            return ff * 1000 / 30 + ss * 1000;
        }

        /// <summary>
        /// Index 0 is the empty entry. Entries 1 to 7 are built-in English texts that
        /// InitializeGlobalMessages overwrites, in the same index order as the message keys it
        /// looks up.
        /// </summary>
        public static string[] toolDescription = new string[]
                                                 {"",
                                                  "Drag an area with the mouse on the screen to select one or more positions. You can select mutiple positions by clicking on them while pressing the  CTRL key",
                                                  "Click one time with the left mouse button on the environment, then click a second time creating a segment and assign a measure in meters.",
                                                  "Click with the left mouse button on the environment to place a position.",
                                                  "Click with the left mouse button on a position to rename it.",
                                                  "Click and move with the mouse on one of the three yellow vectors to move the selected positions along that selected vector.",
                                                  "Click and move with the mouse left and right to rotate the position vectors clockwise or counter clockwise.",
                                                  "Click and move the mouse over the purple outilnes to change the effect height or angle"
                                                 };

        /// <summary>
        /// Any failed conversion returns 0, whether from bad format, overflow or an unsupported
        /// type, so a result of 0 can't be told apart from a real zero. A string "3.7" fails and
        /// gives 0, while the double 3.7 is rounded to 4.
        /// </summary>
        public static int ToInt32(object value)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch(Exception)
            {
                return 0;
            }
        }


        /// <summary>
        /// commaDef becomes the decimal separator: with "," the text "1,5" parses as 1.5. Any
        /// failure returns 0, as in ToInt32.
        /// </summary>
        public static float ToFloat(object value,string commaDef)
        {
            try
            {
                NumberFormatInfo info = new NumberFormatInfo();
                info.NumberDecimalSeparator = commaDef;

                return Convert.ToSingle(value, info);
            }
            catch (Exception)
            {
                return 0;
            }
        }


        /// <summary>
        /// Counterpart of ToFloat using the same separator: 1.5f with "," is written as "1,5".
        /// </summary>
        public static string FloatToString(float value, string commaDef)
        {
            NumberFormatInfo info = new NumberFormatInfo();
            info.NumberDecimalSeparator = commaDef;

            return Convert.ToString(value,info);
        }


        /// <summary>
        /// Zero-pads each field below 10 to two digits, so (1, 5, 12) gives "01:05:12". Values of
        /// 100 or more print three digits, which the fixed offsets in GetMMSSFFByString would not
        /// read.
        /// </summary>
        public static string GetStringByMMSSFF(int mm, int ss, int ff)
        {
            string res;

            res = "";
            if (mm < 10) res += "0";
            res += mm.ToString() + ":";
            if (ss < 10) res += "0";
            res += ss.ToString() + ":";
            if (ff < 10) res += "0";
            res += ff.ToString();

            return res;
        }
        /// <summary>
        /// Reads two digits at each of the fixed offsets 0, 3 and 6, so the input must have the
        /// "mm:ss:ff" layout that GetStringByMMSSFF produces. A shorter string throws
        /// ArgumentOutOfRangeException and a non-numeric field throws FormatException.
        /// </summary>
        public static void GetMMSSFFByString(string str, out int mm, out int ss, out int ff)
        {
            mm = Convert.ToInt32(str.Substring(0, 2));
            ss = Convert.ToInt32(str.Substring(3, 2));
            ff = Convert.ToInt32(str.Substring(6, 2));
        }

        /// <summary>
        /// Same fixed-offset parse, turned into milliseconds with 30 frames per second: "01:23:15"
        /// gives 15*1000/30 + 23,000 + 60,000 = 83,500.
        /// </summary>
        public static int GetMMSSFFTimeByString(string str)
        {
            int mm, ss, ff;

            mm = Convert.ToInt32(str.Substring(0, 2));
            ss = Convert.ToInt32(str.Substring(3, 2));
            ff = Convert.ToInt32(str.Substring(6, 2));

            return (ff * 1000 / 30 + ss * 1000 + mm * 60 * 1000);
        }

        /// <summary>
        /// Scales each channel by factor and truncates, so (200, 100, 50) with 0.5 gives (100, 50,
        /// 25). The result is always fully opaque, since alpha is not passed on. Color.FromArgb
        /// throws ArgumentException if a scaled channel leaves 0..255.
        /// </summary>
        public static Color GetLitColor(Color source, float factor)
        {
            int r, g, b;

            b = (int)(source.B * factor);
            g = (int)(source.G * factor);
            r = (int)(source.R * factor);

            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// The text width is measured with the form's own font, and the client area is made 100
        /// pixels wider than that: 300 px of text gives a width of 400. The form is centred in the
        /// primary screen's working area and returned unshown, so the caller decides when to show
        /// and close it.
        /// </summary>
        public static MessageForm CreateAsyncMessageForm(string message)
        {
            MessageForm mf = new MessageForm();
            Graphics graphics = mf.CreateGraphics();
            int textSize = (int)graphics.MeasureString(message,mf.Font).Width;
            graphics.Dispose();

            mf.label.Text = message;
            mf.ClientSize = new Size(100 + textSize, mf.ClientSize.Height);
            mf.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - mf.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - mf.Size.Height) / 2);

            return mf;
        }

        /// <summary>
        /// Same sizing and centring for the form with a progress bar. The ZIP import and export use
        /// it and set progressBar.Value themselves.
        /// </summary>
        public static ProgressMessageForm CreateAsyncProgressMessageForm(string message)
        {
            ProgressMessageForm mf = new ProgressMessageForm();
            Graphics graphics = mf.CreateGraphics();
            int textSize = (int)graphics.MeasureString(message, mf.Font).Width;
            graphics.Dispose();

            mf.label.Text = message;
            mf.ClientSize = new Size(100 + textSize, mf.ClientSize.Height);
            mf.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - mf.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - mf.Size.Height) / 2);

            return mf;
        }

        /// <summary>
        /// After widening, cancel_button is moved back to the horizontal centre of the new client
        /// width, keeping its vertical position.
        /// </summary>
        public static ProgressCancelMessageForm CreateAsyncProgressCancelMessageForm(string message)
        {
            ProgressCancelMessageForm mf = new ProgressCancelMessageForm();
            Graphics graphics = mf.CreateGraphics();
            int textSize = (int)graphics.MeasureString(message, mf.Font).Width;
            graphics.Dispose();

            mf.label.Text = message;
            mf.ClientSize = new Size(100 + textSize, mf.ClientSize.Height);
            mf.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - mf.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - mf.Size.Height) / 2);
            mf.cancel_button.Location = new Point((mf.ClientSize.Width - mf.cancel_button.Width)/2, mf.cancel_button.Location.Y);

            return mf;
        }

        /// <summary>
        /// Stays null until InitializeGlobalMessages runs; every Set*Messages method below
        /// dereferences it.
        /// </summary>
        public static Localization.SDLocalization.MsgTexts messages = null;
        /// <summary>
        /// The language is read from visual.cfg in the ShowDirector folder under %APPDATA%, and
        /// messages are then loaded from the "DalroTixMessages" message file for that language.
        /// </summary>
        public static void InitializeGlobalMessages()
        {
            VSDSupport.VisualConfigFile vcg = new VSDSupport.VisualConfigFile();
            string appdataFolder = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";

            vcg.Load(appdataFolder + "\\visual.cfg");

            messages = new Localization.SDLocalization.MsgTexts();
            messages.messageFileName = "DalroTixMessages";
            messages.language(vcg.GetValue("language"));

            // Only indices 1 to 7 are replaced; index 0 stays empty.
            toolDescription[1] = messages.getMessage("positionsSelection_toolDescription");
            toolDescription[2] = messages.getMessage("setStageSize_toolDescription");
            toolDescription[3] = messages.getMessage("createPosition_toolDescription");
            toolDescription[4] = messages.getMessage("renamePosition_toolDescription");
            toolDescription[5] = messages.getMessage("movePositions_toolDescription");
            toolDescription[6] = messages.getMessage("rotatePositions_toolDescription");
            toolDescription[7] = messages.getMessage("changeShellParameters_toolDescription");
        }

        /// <summary>
        /// The type check is exact, so only plain ToolStripMenuItem objects are handled and
        /// subclasses are skipped. The text is looked up by the item's Name, and a missing or empty
        /// message shows "[unassigned]". Drop-down children of the same exact type are handled
        /// recursively, so separators and other item kinds keep their text.
        /// </summary>
        public static void SetMenuItemMessages(ToolStripMenuItem item)
        {
            string label;

            if (item.GetType() == typeof(ToolStripMenuItem))
            {
                label = messages.getMessage(item.Name);
                if ((label != null) && (label.Length > 0)) item.Text = label;
                else item.Text = "[unassigned]";
            }

            for (int i = 0; i < item.DropDownItems.Count; i++)
            {
                if (item.DropDownItems[i].GetType() == typeof(ToolStripMenuItem))
                {
                    SetMenuItemMessages((ToolStripMenuItem)item.DropDownItems[i]);
                }
            }
        }

        /// <summary>
        /// Every top-level item is cast to ToolStripMenuItem, so any other item type in menu.Items
        /// throws InvalidCastException.
        /// </summary>
        public static void SetMenuMessages(MenuStrip menu)
        {
            for (int i = 0; i < menu.Items.Count; i++)
            {
                SetMenuItemMessages((ToolStripMenuItem)menu.Items[i]);
            }
        }

        /// <summary>
        /// Only items whose exact type is ToolStripButton get new text. The same message is used
        /// for both Text and ToolTipText, and "[unassigned]" fills both when none is found.
        /// </summary>
        public static void SetToolbarMessages(ToolStrip toolbar)
        {
            ToolStripItem item;
            string label;

            for (int i = 0; i < toolbar.Items.Count; i++)
            {
                item = toolbar.Items[i];
                if (item.GetType() == typeof(ToolStripButton))
                {
                    ToolStripButton tb = (ToolStripButton)item;
                    label = messages.getMessage(tb.Name);
                    if ((label != null) && (label.Length > 0))
                    {
                        tb.Text = label;
                        tb.ToolTipText = label;
                    }
                    else
                    {
                        tb.Text = "[unassigned]";
                        tb.ToolTipText = "[unassigned]";
                    }
                }
            }
        }

        /// <summary>
        /// Each control whose exact type is in the list below gets the message stored under its
        /// Name. Only GroupBox is searched further, so controls inside panels or other containers
        /// keep their text.
        /// </summary>
        public static void SetControlsMessages(Control.ControlCollection collection)
        {
            string label;
            int i, l = collection.Count;

            for (i = 0; i < l; i++)
            {
                if (collection[i].GetType() == typeof(Label))
                {
                    Label cc = (Label)collection[i];
                    label = messages.getMessage(cc.Name);
                    if ((label != null) && (label.Length > 0)) cc.Text = label;
                    else cc.Text = "[unassigned]";
                }

                if (collection[i].GetType() == typeof(Button))
                {
                    Button cc = (Button)collection[i];
                    label = messages.getMessage(cc.Name);
                    // Buttons with an image keep their current text when no message exists, so
                    // icon-only buttons don't show the placeholder.
                    if ((label != null) && (label.Length > 0)) cc.Text = label;
                    else if (cc.Image == null) cc.Text = "[unassigned]";
                }

                if (collection[i].GetType() == typeof(RadioButton))
                {
                    RadioButton cc = (RadioButton)collection[i];
                    label = messages.getMessage(cc.Name);
                    if ((label != null) && (label.Length > 0)) cc.Text = label;
                    else cc.Text = "[unassigned]";
                }

                if (collection[i].GetType() == typeof(Infragistics.Win.Misc.UltraLabel))
                {
                    Infragistics.Win.Misc.UltraLabel cc = (Infragistics.Win.Misc.UltraLabel)collection[i];
                    label = messages.getMessage(cc.Name);
                    if ((label != null) && (label.Length > 0)) cc.Text = label;
                    else cc.Text = "[unassigned]";
                }

                if (collection[i].GetType() == typeof(Infragistics.Win.Misc.UltraButton))
                {
                    Infragistics.Win.Misc.UltraButton cc = (Infragistics.Win.Misc.UltraButton)collection[i];
                    label = messages.getMessage(cc.Name);
                    // Same image rule as for the standard Button, here tested through
                    // Appearance.Image.
                    if ((label != null) && (label.Length > 0)) cc.Text = label;
                    else if (cc.Appearance.Image == null) cc.Text = "[unassigned]";
                }

                if (collection[i].GetType() == typeof(CheckBox))
                {
                    CheckBox cc = (CheckBox)collection[i];
                    label = messages.getMessage(cc.Name);
                    if ((label != null) && (label.Length > 0)) cc.Text = label;
                    else cc.Text = "[unassigned]";
                }

                if (collection[i].GetType() == typeof(Infragistics.Win.UltraWinEditors.UltraCheckEditor))
                {
                    Infragistics.Win.UltraWinEditors.UltraCheckEditor cc = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)collection[i];
                    label = messages.getMessage(cc.Name);
                    // Check editors follow the same image rule as the buttons.
                    if ((label != null) && (label.Length > 0)) cc.Text = label;
                    else if (cc.Appearance.Image == null) cc.Text = "[unassigned]";
                }

                if (collection[i].GetType() == typeof(GroupBox))
                {
                    GroupBox cc = (GroupBox)collection[i];
                    label = messages.getMessage(cc.Name);
                    if ((label != null) && (label.Length > 0)) cc.Text = label;
                    else cc.Text = "[unassigned]";

                    // Loops to contained controls
                    SetControlsMessages(cc.Controls);
                }
            }
        }

        public static void SetFormMessages(Form form)
        {
            // Set/Apply messages to form controls.
            SetControlsMessages(form.Controls);
        }

        /// <summary>
        /// A missing file returns false without creating a library. Otherwise the result is
        /// whatever EffectLibrary.Load reports.
        /// </summary>
        public static bool CheckEffectLibrary(string filename)
        {
            VSDSupport.EffectLibrary lib;

            if (File.Exists(filename))
            {
                lib = new VSDSupport.EffectLibrary();

                return lib.Load(filename);
            }

            return false;
        }

        /// <summary>
        /// The text is lowercased and split on '-', and each piece is read as hexadecimal, four
        /// bits per character. "FF-0a" gives [255, 10]. A character outside 0-9 and a-f still
        /// shifts the value but adds nothing, so "1g" gives 16. Input with no pieces, such as "" or
        /// "--", returns null. Beyond eight digits the high bits are shifted out.
        /// </summary>
        public static int[] GetColorArrayFromColorString(string colorString)
        {
            string[] colors;
            int[] colorInt;
            int i, j;

            colorString = colorString.ToLower();

            colors = colorString.Split(new string[]{"-"},StringSplitOptions.RemoveEmptyEntries);

            if (colors != null && colors.Length > 0)
            {
                colorInt = new int[colors.Length];

                for (i = 0; i < colors.Length; i++)
                {
                    colorInt[i] = 0;

                    for (j = 0; j < colors[i].Length; j++)
                    {
                        colorInt[i] <<= 4;

                        if (colors[i].Substring(j, 1).StartsWith("0")) colorInt[i] += 0;
                        if (colors[i].Substring(j, 1).StartsWith("1")) colorInt[i] += 1;
                        if (colors[i].Substring(j, 1).StartsWith("2")) colorInt[i] += 2;
                        if (colors[i].Substring(j, 1).StartsWith("3")) colorInt[i] += 3;
                        if (colors[i].Substring(j, 1).StartsWith("4")) colorInt[i] += 4;
                        if (colors[i].Substring(j, 1).StartsWith("5")) colorInt[i] += 5;
                        if (colors[i].Substring(j, 1).StartsWith("6")) colorInt[i] += 6;
                        if (colors[i].Substring(j, 1).StartsWith("7")) colorInt[i] += 7;
                        if (colors[i].Substring(j, 1).StartsWith("8")) colorInt[i] += 8;
                        if (colors[i].Substring(j, 1).StartsWith("9")) colorInt[i] += 9;
                        if (colors[i].Substring(j, 1).StartsWith("a")) colorInt[i] += 10;
                        if (colors[i].Substring(j, 1).StartsWith("b")) colorInt[i] += 11;
                        if (colors[i].Substring(j, 1).StartsWith("c")) colorInt[i] += 12;
                        if (colors[i].Substring(j, 1).StartsWith("d")) colorInt[i] += 13;
                        if (colors[i].Substring(j, 1).StartsWith("e")) colorInt[i] += 14;
                        if (colors[i].Substring(j, 1).StartsWith("f")) colorInt[i] += 15;
                    }
                }

                return colorInt;
            }

            return null;
        }

        /// <summary>
        /// Returns at most maxNum leading characters; shorter strings come back unchanged.
        /// </summary>
        public static string GetLimitedChars(string source, int maxNum)
        {
            if ((source.Length > maxNum))
            {
                return source.Substring(0, maxNum);
            }

            return source;
        }

        /// <summary>
        /// Copies in 4096-byte blocks until the source position reaches its length, and
        /// FileMode.Create replaces any existing destination. The source is opened before the try,
        /// so if that fails there is nothing to close; the finally block closes both streams even
        /// when a write throws.
        /// </summary>
        public static void CopyFile(string sourceFilename, string destFilename)
        {
            FileStream source, dest;
            byte[] buffer;
            int sz;

            source = new FileStream(sourceFilename, FileMode.Open, FileAccess.Read);
            dest = null;
            try
            {
                dest = new FileStream(destFilename, FileMode.Create);
                buffer = new byte[4096];
                while (source.Position < source.Length)
                {
                    sz = source.Read(buffer, 0, 4096);
                    dest.Write(buffer, 0, sz);
                }
                dest.Flush();
            }
            finally
            {
                if (dest != null) dest.Close();
                source.Close();
            }
        }
    }
}

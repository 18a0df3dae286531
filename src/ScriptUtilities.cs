/*
 * Converts a project's cue script to and from external show-script formats, and builds scene
 * summaries from a script. ExportVSDScriptFromProject writes a template database file and fills
 * its EVENTS table with one row per cue-level change, per effect and per beam.
 * ImportVSDScriptIntoProject reads such a table back and groups rows into cues by their
 * HH/MM/SS/FF time. ExportXLSScriptFromProject runs that database export into a temporary file and
 * copies its EVENTS rows through a hidden grid into a spreadsheet. ExportCHRScriptFromProject
 * writes the same three kinds of rows as caret-separated text lines. In every export the first
 * field is a running row counter across the whole script, not the cue index.
 */
using System;
using System.IO;
using VSDSupport.VisualCreator;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;

namespace DalroTix
{
    /// <summary>
    /// Every member is static and the class keeps no fields, so calls share nothing but the files
    /// and connections each one opens itself.
    /// </summary>
    public class ScriptUtilities
    {
        public ScriptUtilities()
        {
        }

        /// <summary>
        /// Checks the reader's field names one by one, comparing lower-cased copies, so "HH"
        /// matches a column named "hh". A reader with no fields returns false. The import calls it
        /// before each column read because the EVENTS table may lack any optional column. The
        /// answer depends only on the table's columns, so it is the same for every row.
        /// </summary>
        private static bool CheckForColumn(OleDbDataReader reader, string columnName)
        {
            columnName = columnName.ToLower();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i).ToLower().Equals(columnName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the space character is trimmed, so "ab \t " becomes "ab \t"; a null string throws
        /// NullReferenceException.
        /// </summary>
        public static string RemoveTrailingSpaces(string str)
        {
            return str.TrimEnd(new char[] { ' ' });
        }

        /// <summary>
        /// Maps 0 to 9 to their digit and 10 to 15 to upper-case "A" to "F"; values above 15 give
        /// an empty string. ToHex only passes value &amp; 15, which is always 0 to 15.
        /// </summary>
        private static string GetHex(int nibble)
        {
            if (nibble < 10) {
                return nibble.ToString();
            } else if (nibble == 10) {
                return "A";
            } else if (nibble == 11) {
                return "B";
            } else if (nibble == 12) {
                return "C";
            } else if (nibble == 13) {
                return "D";
            } else if (nibble == 14) {
                return "E";
            } else if (nibble == 15) {
                return "F";
            }
            return "";
        }

        /// <summary>
        /// Builds the hex text from the lowest nibble upward, putting each new digit in front.
        /// Example: 300 gives "C", then 18 gives "2C", then 1 gives "12C". The do-while runs at
        /// least once, so 0 gives "0" and not an empty string. Padding only adds leading zeros and
        /// never truncates: 10 with padding 3 gives "00A", while 4096 gives "1000".
        /// </summary>
        private static string ToHex(int value, int padding)
        {
            string str = "";

            do
            {
                int nibble = value & 15;
                str = GetHex(nibble) + str;
                value = value / 16;
            } while (value > 0);

            while (str.Length < padding)
            {
                str = "0" + str;
            }

            return str;
        }

        /// <summary>
        /// Parses with invariant culture and NumberStyles.Float, which allows a sign, a '.' decimal
        /// point, an exponent and surrounding white space. So "1.5", "-2" and "1e3" pass, but
        /// "1,5", an empty string and null do not. The database export uses this test before
        /// placing a value unquoted into a numeric SQL column.
        /// </summary>
        private static bool IsNumeric(string value)
        {
            double parsed;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed);
        }

        public static void ExportXLSScriptFromProject(VisualCreatorProject project, string outFile)
        {
            // The temporary database goes to a fixed folder under APPDATA, with a trailing
            // backslash added only when missing. That folder must already exist, because
            // FileStream does not create directories. Any earlier temp.scx is overwritten by the
            // export below.
            string tempFile = Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
            if (!tempFile.EndsWith(@"\")) {
                tempFile += @"\";
            }
            tempFile += @"temp.scx";
            // The spreadsheet is filled from this database, so the database export must finish
            // before the connection below opens it.
            ExportVSDScriptFromProject(project, tempFile);

            // Export excel file from temporary access DB
            OleDbConnection myConnection;
            OleDbCommand myCommand;
            OleDbDataReader myReader;

            // The Jet 4.0 OLE DB provider opens the file as an Access database.
            myConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source=" + tempFile);
            myConnection.Open();

            myCommand = new OleDbCommand("SELECT * FROM EVENTS", myConnection);
            myReader = myCommand.ExecuteReader();
            // When EVENTS has no rows, no grid is built and outFile is not written at all.
            if (myReader.HasRows) {
                // GetSchemaTable gives one row per result column, holding among other things its
                // ColumnName and its DataType.
                DataTable schemaTable = myReader.GetSchemaTable();

                UltraDataSource dataSource = new UltraDataSource();
                UltraGridBand myBand = new UltraGridBand("Band 0", -1);

                string[] columnNames = new string[schemaTable.Rows.Count];
                System.Type[] columnTypes = new System.Type[schemaTable.Rows.Count];

                for (int i = 0; i < schemaTable.Rows.Count; i++)
                {
                    string name = (string)schemaTable.Rows[i]["ColumnName"];
                    System.Type type;

                    // The addr column is typed as string instead of its database type because the
                    // row loop below stores hex text in it.
                    if (name.ToLower().CompareTo("addr") == 0)
                    {
                        type = System.Type.GetType("System.String");
                    }
                    else
                    {
                        type = (System.Type)schemaTable.Rows[i]["DataType"];
                    }

                    //Messy work to ensure they are added in the right order
                    int index = myReader.GetOrdinal(name);
                    // Later code fills row[i] by position, so each name and type must sit at the
                    // reader ordinal of its column and not at its position in the schema table.
                    columnNames[index] = name;
                    columnTypes[index] = type;
                }

                // Columns are added in ordinal order to both the data source and the band, so
                // index i means the same column in both and in the row loop.
                for (int i = 0; i < schemaTable.Rows.Count; i++)
                {
                    dataSource.Band.Columns.Add(columnNames[i], columnTypes[i]);
                    myBand.Columns.Add(columnNames[i]);
                }

                // The grid comes from a FakeForm that is shown at zero opacity and kept off the
                // taskbar, so it is not visible; the form is closed after the export.
                FakeForm form = new FakeForm();
                form.Opacity = 0.00;
                form.ShowInTaskbar = false;
                form.Show();

                UltraGrid grid = form.grid;

                grid.DisplayLayout.BandsSerializer.Add(myBand);
                grid.DataSource = dataSource;

                // Each database row becomes one data-source row. addr becomes upper-case hex with
                // at least three digits, so 300 becomes "12C" and 10 becomes "00A".
                // Convert.ToInt32 means addr must hold a number.
                while (myReader.Read())
                {
                    UltraDataRow row = dataSource.Rows.Add();
                    for (int i = 0; i < columnNames.Length; i++)
                    {
                        if (columnNames[i].ToLower().CompareTo("addr") == 0)
                        {
                            row[i] = ToHex(Convert.ToInt32(myReader[columnNames[i]]), 3);
                        }
                        else
                        {
                            row[i] = myReader[columnNames[i]];
                        }
                    }
                }

                UltraGridExcelExporter exporter = new UltraGridExcelExporter();
                // The exporter writes outFile from the grid and its bound data source.
                exporter.Export(grid, outFile);
                form.Close();
            }

            // The temporary database is left on disk; the next export overwrites it.
            myReader.Close();
            myConnection.Close();
        }

        public static void ExportCHRScriptFromProject(VisualCreatorProject project, string filename)
        {
            // FileMode.Create truncates any existing file, so the output holds only the lines from
            // this call.
            FileStream scriptStream = new FileStream(filename, FileMode.Create);

            // count numbers every written line across all cues, so one cue with two effects uses
            // three or more consecutive numbers.
            int count = 0;
            for (int i = 0; i < project.Script.CueCount; i++)
            {
                VisualScriptCue cue = project.Script.Cues[i];
                
                string line;
                int hh = 0, mm = 0, ss = 0, ff = 0;
                // cue.Time is split into hours, minutes, seconds and frames, which every line for
                // this cue shares.
                Utilities.GetHHMMSSFF(cue.Time, out hh, out mm, out ss, out ff);

                // A cue-level line is written only when the cue sets a camera, starts a scene or
                // names a model. A cue that holds only effects or beams writes only those lines.
                if ((cue.CameraSet) || (cue.NewScene) || (cue.ModelName.Length>0))
                {
                    // Fields are separated by '^', empty text fields are written as "", and each
                    // line ends with a bare "\n". On this line the second field is the raw
                    // cue.Time; effect and beam lines put a packed time there instead.
                    line = count.ToString()+"^";
                    line += cue.Time + "^";
                    line += hh.ToString() + "^" + mm.ToString() + "^" + ss.ToString() + "^" + ff.ToString() + "^";
                    line += cue.GetAdditionalFieldValue("next") + "^";
                    line += cue.GetAdditionalFieldValue("event description") + "^";
                    line += cue.GetAdditionalFieldValue("pft") + "^";
                    line += cue.GetAdditionalFieldValue("addr") + "^";
                    line += cue.GetAdditionalFieldValue("cghz") + "^";
                    // The literal "" and 0 fields hold the line's field layout for columns that
                    // cue-level lines leave empty.
                    line += "\"\"" + "^";
                    line += cue.GetAdditionalFieldValue("angle") + "^";
                    line += "0^";
                    line += "0^";
                    line += cue.GetAdditionalFieldValue("type") + "^";
                    line += "0^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    if (cue.NewScene)
                    {
                        // The scene name is wrapped in double quotes as it stands, with no change
                        // to its text.
                        line += "\"" + cue.NewSceneName + "\"^";
                    }
                    else
                    {
                        line += "\"\"^";
                    }
                    line += "\"\"^";
                    line += "\"\"^";
                    if (cue.CameraSet)
                    {
                        // The camera is written as camera(x*y*z*rx*ry*rz*60*transition), with "."
                        // as the decimal separator whatever the current culture. The database
                        // export uses the same text, and the import reads it back through
                        // CreatorCameraReference.
                        line += "\"camera(" +
                            Utilities.FloatToString(cue.CameraX, ".") + "*" +
                            Utilities.FloatToString(cue.CameraY, ".") + "*" +
                            Utilities.FloatToString(cue.CameraZ, ".") + "*" +
                            Utilities.FloatToString(cue.CameraRX, ".") + "*" +
                            Utilities.FloatToString(cue.CameraRY, ".") + "*" +
                            Utilities.FloatToString(cue.CameraRZ, ".") +
                            "*60*" + cue.CameraTransitionTime + ")\"^";
                    }
                    else
                    {
                        line += "\"\"^";
                    }
                    line += "\"\"^";
                    line += "\"\"^";
                    line += "\"\"^";
                    line += "\"\"^";
                    line += "\"\"^";
                    line += "\"\"" + "\n";

                    // Each line is encoded as Windows-1252 and written at once. The three line
                    // kinds repeat this step.
                    byte[] data = System.Text.Encoding.GetEncoding(1252).GetBytes(line);
                    scriptStream.Write(data, 0, data.Length);

                    count++;
                }

                // Each effect gets its own line. It repeats the cue's next, event description, pft
                // and type values, but takes addr, cghz, angle and the commercial fields from the
                // effect.
                for (int j = 0; j < cue.Effects.Count; j++)
                {
                    line = count.ToString()+"^";
                    // Seconds go in the low byte, then minutes, hours and frames. Example:
                    // 01:02:03 frame 4 gives 3 + 2*256 + 1*65536 + 4*16777216 = 67174915. The
                    // database export packs these in the reverse order, with frames lowest.
                    int packedTime = ss + (mm << 8) + (hh << 16) + (ff << 24);
                    line += packedTime.ToString()+"^";
                    line += hh.ToString() + "^" + mm.ToString() + "^" + ss.ToString() + "^" + ff.ToString() + "^";
                    line += cue.GetAdditionalFieldValue("next") + "^";
                    line += cue.GetAdditionalFieldValue("event description") + "^";
                    line += cue.GetAdditionalFieldValue("pft") + "^";
                    line += cue.Effects[j].GetAdditionalFieldValue("addr") + "^";
                    line += cue.Effects[j].GetAdditionalFieldValue("cghz") + "^";
                    line += "\"" + cue.Effects[j].PositionName + "\"^";
                    line += cue.Effects[j].GetAdditionalFieldValue("angle") + "^";
                    // A fixed 1 comes before the caliber, in the slot that cue-level lines fill
                    // with 0.
                    line += "1^";
                    line += cue.Effects[j].Caliber + "^";
                    line += cue.GetAdditionalFieldValue("type") + "^";
                    // The duration is stored in milliseconds and converted to script duration
                    // units by Utilities.
                    line += Utilities.GetScriptDurationFromMillis(cue.Effects[j].Duration) + "^";
                    line += cue.Effects[j].GetAdditionalFieldValue("effect description") + "^";
                    line += cue.Effects[j].EffectRef + "^";
                    line += cue.Effects[j].GetAdditionalFieldValue("mfg") + "^";
                    line += cue.Effects[j].GetAdditionalFieldValue("magazine") + "^";
                    line += cue.Effects[j].GetAdditionalFieldValue("price1") + "^";
                    line += cue.Effects[j].GetAdditionalFieldValue("price2") + "^";
                    line += cue.Effects[j].GetAdditionalFieldValue("price3") + "^";
                    line += cue.Effects[j].GetAdditionalFieldValue("custom1") + "^";
                    line += cue.Effects[j].GetAdditionalFieldValue("custom2") + "^";
                    // Pans and tilts are joined with '-' in angle order, so angles (10,5) and
                    // (-20,0) give pan "10--20" and tilt "5-0". The import splits only on a '-'
                    // that follows a digit, so negative values survive a round trip.
                    line += '\"';
                    for (int k = 0; k < cue.Effects[j].AngleCount; k++)
                    {
                        line += cue.Effects[j].Angles[k].Pan;
                        if (k < cue.Effects[j].AngleCount - 1)
                        {
                            line += '-';
                        }
                    }
                    line += "\"^";
                    line += '\"';
                    for (int k = 0; k < cue.Effects[j].AngleCount; k++)
                    {
                        line += cue.Effects[j].Angles[k].Tilt;
                        if (k < cue.Effects[j].AngleCount - 1)
                        {
                            line += '-';
                        }
                    }
                    line += "\"^";
                    line += "\"\"^";
                    // The effect is written as shoot(name*color*caliber*height), the same form the
                    // database export puts in VISUALREFERENCE.
                    line += "\"shoot(" + cue.Effects[j].EffectName + "*" +
                        cue.Effects[j].ColorString + "*" +
                        cue.Effects[j].Caliber.ToString() + "*" +
                        cue.Effects[j].Height + ")\"^";
                    line += "\"\"^";
                    line += "\"\"^";
                    line += "\"\"^";
                    line += "\"\"^";
                    line += "\"\"" + "\n";

                    byte[] data = System.Text.Encoding.GetEncoding(1252).GetBytes(line);
                    scriptStream.Write(data, 0, data.Length);

                    count++;
                }
                
                // Each beam gets its own line. Beam lines use the cue's additional fields for
                // addr, cghz, angle and the commercial fields, and take only PositionName and the
                // beam's own visual string from the beam.
                for (int j = 0; j < cue.Beams.Count; j++)
                {
                    line = count.ToString()+"^";
                    int packedTime = ss + (mm << 8) + (hh << 16) + (ff << 24);
                    line += packedTime.ToString()+"^";
                    line += hh.ToString() + "^" + mm.ToString() + "^" + ss.ToString() + "^" + ff.ToString() + "^";
                    line += cue.GetAdditionalFieldValue("next") + "^";
                    line += cue.GetAdditionalFieldValue("event description") + "^";
                    // A fixed 1 sits in the slot where cue and effect lines put the pft field.
                    line += "1^";
                    line += cue.GetAdditionalFieldValue("addr") + "^";
                    line += cue.GetAdditionalFieldValue("cghz") + "^";
                    line += "\"" + cue.Beams[j].PositionName + "\"^";
                    line += cue.GetAdditionalFieldValue("angle") + "^";
                    line += "1^";
                    line += "0^";
                    line += cue.GetAdditionalFieldValue("type") + "^";
                    line += "0^";

                    line += cue.GetAdditionalFieldValue("effect description") + "^";
                    line += cue.GetAdditionalFieldValue("ref") + "^";
                    line += cue.GetAdditionalFieldValue("mfg") + "^";
                    line += cue.GetAdditionalFieldValue("magazine") + "^";
                    line += cue.GetAdditionalFieldValue("price1") + "^";
                    line += cue.GetAdditionalFieldValue("price2") + "^";
                    line += cue.GetAdditionalFieldValue("price3") + "^";
                    line += cue.GetAdditionalFieldValue("custom1") + "^";
                    line += cue.GetAdditionalFieldValue("custom2") + "^";

                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    // The beam's visual string is quoted in a slot of its own, after four empty
                    // fields.
                    line += "\"" + cue.Beams[j].ExportToVisualString() + "\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "^";
                    line += "\"\"" + "\n";

                    byte[] data = System.Text.Encoding.GetEncoding(1252).GetBytes(line);
                    scriptStream.Write(data, 0, data.Length);

                    count++;
                }
            }

            // Flush writes any buffered bytes before Close releases the file.
            scriptStream.Flush();
            scriptStream.Close();
            scriptStream = null;
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a '...' SQL literal, so "it's"
        /// becomes "it''s". A null string throws.
        /// </summary>
        public static string DoubleUpSingleQuote(string s)
        {
            return s.Replace("'", "''");
        }

        public static void ExportVSDScriptFromProject(VisualCreatorProject project, string filename)
        {
            // The template bytes become the whole file, which gives a database that already has an
            // EVENTS table. Any existing file is replaced.
            BinaryWriter writer = new BinaryWriter(new FileStream(filename, FileMode.Create));
            writer.Write(SCXTemplate.content);
            writer.Close();

            OleDbConnection myConnection = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0;" +
                "Data Source=" + filename);
            myConnection.Open();
            // Clears any rows the template carries; WHERE TRUE matches every row.
            OleDbCommand myCommand = new OleDbCommand("DELETE FROM EVENTS WHERE TRUE", myConnection);
            myCommand.ExecuteNonQuery();

            string columns;
            string values;
            int count = 0;
            // Each cue produces the same three row kinds as the text export, with the same running
            // count numbering.
            for (int i = 0; i < project.Script.CueCount; i++)
            {
                VisualScriptCue cue = project.Script.Cues[i];
                
                int hh = 0, mm = 0, ss = 0, ff = 0;
                Utilities.GetHHMMSSFF(cue.Time, out hh, out mm, out ss, out ff);

                if ((cue.CameraSet) || (cue.NewScene) || (cue.ModelName.Length>0))
                {
                    // The brackets let Jet SQL accept column names that contain spaces, such as
                    // [EVENT DESCRIPTION], or that may clash with keywords.
                    columns = "CUE,[TIME],HH,MM,SS,FF,WORLD";
                    // TIME packs frames in the low byte, then seconds, minutes and hours. Example:
                    // 01:02:03 frame 4 gives 4 + 3*256 + 2*65536 + 1*16777216 = 16909060. The
                    // import ignores TIME and rebuilds the time from HH, MM, SS and FF.
                    values = count.ToString() + "," + (ff + (ss << 8) + (mm << 16) + (hh << 24)) + "," +
                        hh + ","
                        + mm + ","
                        + ss + "," + ff + ",'" + DoubleUpSingleQuote(cue.ModelName) + "'";

                    // CAMERA is added only when set. The import restores the camera only from text
                    // that starts with "camera(".
                    if (cue.CameraSet)
                    {
                        columns += ",CAMERA";
                        values += ",'camera(" +
                            Utilities.FloatToString(cue.CameraX, ".") + "*" +
                            Utilities.FloatToString(cue.CameraY, ".") + "*" +
                            Utilities.FloatToString(cue.CameraZ, ".") + "*" +
                            Utilities.FloatToString(cue.CameraRX, ".") + "*" +
                            Utilities.FloatToString(cue.CameraRY, ".") + "*" +
                            Utilities.FloatToString(cue.CameraRZ, ".") +
                            "*60*" + cue.CameraTransitionTime + ")'";
                    }

                    // The scene name is stored in CUSTOM2. On import, any non-empty CUSTOM2 marks
                    // its cue as a scene start.
                    if (cue.NewScene)
                    {
                        columns += ",CUSTOM2";
                        values += ",'" + DoubleUpSingleQuote(cue.NewSceneName) + "'";
                    }

                    // The SQL is built by concatenation. It parses only because text values pass
                    // through DoubleUpSingleQuote and unquoted numeric values pass IsNumeric or
                    // are fixed numbers.
                    myCommand = new OleDbCommand("INSERT INTO EVENTS(" + columns + ") VALUES (" + values + ")", myConnection);
                    myCommand.ExecuteNonQuery();
                    count++;

                }

                for (int j = 0; j < cue.Effects.Count; j++)
                {
                    // Column and value order must match one to one, 29 of each, so adding or
                    // moving a column means changing both lists together.
                    columns = "CUE,[TIME],HH,MM,SS,FF,POS,VISUALREFERENCE,PAN,TILT,QTY,PFT,CAL,DUR,";
                    columns += "[Next],[EVENT DESCRIPTION],[ADDR],CGHZ,ANGLE,[TYPE],[EFFECT DESCRIPTION],REF,MFG,MAGAZINE,PRICE1,PRICE2,PRICE3,CUSTOM1,CUSTOM2";
                    values = count.ToString() + "," + (ff + (ss << 8) + (mm << 16) + (hh << 24)) + "," +
                        hh + ","
                        + mm + ","
                        + ss + "," + ff + ",'" + DoubleUpSingleQuote(cue.Effects[j].PositionName) + "'";

                    // VISUALREFERENCE holds shoot(name*color*caliber*height). The import reads
                    // caliber, color, name and height back from it through CreatorVisualReference.
                    values += ",'shoot(" + DoubleUpSingleQuote(cue.Effects[j].EffectName) + "*" +
                        DoubleUpSingleQuote(cue.Effects[j].ColorString) + "*" +
                        cue.Effects[j].Caliber + "*" +
                        cue.Effects[j].Height + ")'";
                    // The pan and tilt lists are written as '-'-joined quoted text, as in the text
                    // export.
                    values += ",'";
                    for (int k = 0; k < cue.Effects[j].AngleCount; k++)
                    {
                        values += cue.Effects[j].Angles[k].Pan;
                        if (k < cue.Effects[j].AngleCount - 1)
                        {
                            values += '-';
                        }
                    }
                    values += "'";
                    values += ",'";
                    for (int k = 0; k < cue.Effects[j].AngleCount; k++)
                    {
                        values += cue.Effects[j].Angles[k].Tilt;
                        if (k < cue.Effects[j].AngleCount - 1)
                        {
                            values += '-';
                        }
                    }
                    values += "'";
                    // QTY and PFT are both fixed at 1. The import keeps an effect only when QTY,
                    // DUR and CAL are all above 0, so a zero caliber or zero script duration drops
                    // the effect on re-import.
                    values += ",1";
                    values += ",1";
                    values += "," + cue.Effects[j].Caliber;
                    values += "," + Utilities.GetScriptDurationFromMillis(cue.Effects[j].Duration);
                    values += ",'" + DoubleUpSingleQuote(cue.GetAdditionalFieldValue("next")) + "'";
                    values += ",'" + DoubleUpSingleQuote(cue.GetAdditionalFieldValue("event description")) + "'";
                    // addr and cghz go into numeric columns unquoted, so an empty or non-numeric
                    // value is replaced with 0 rather than breaking the statement.
                    string addr = cue.Effects[j].GetAdditionalFieldValue("addr");
                    if (!IsNumeric(addr))
                    {
                        addr = "0";
                    }
                    values += "," + addr;
                    string cghz = cue.Effects[j].GetAdditionalFieldValue("cghz");
                    if (!IsNumeric(cghz))
                    {
                        cghz = "0";
                    }
                    values += "," + cghz;
                    values += ",'" + DoubleUpSingleQuote(cue.Effects[j].GetAdditionalFieldValue("angle")) + "'";
                    // The [TYPE] column receives the effect name cut to 35 characters. Text is cut
                    // by GetLimitedChars before quotes are doubled, and each doubled quote is
                    // stored as a single character, so the stored value stays within the limit.
                    values += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(cue.Effects[j].EffectName, 35)) + "'";
                    values += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(cue.Effects[j].EffectDescription, 127)) + "'";
                    values += ",'" + DoubleUpSingleQuote(Utilities.GetLimitedChars(cue.Effects[j].EffectRef, 15)) + "'";
                    values += ",'" + DoubleUpSingleQuote(cue.Effects[j].GetAdditionalFieldValue("mfg")) + "'";
                    values += ",'" + DoubleUpSingleQuote(cue.Effects[j].GetAdditionalFieldValue("magazine")) + "'";
                    // All three prices get the same numeric guard as addr, falling back to 0.
                    string price = cue.Effects[j].GetAdditionalFieldValue("price1");
                    if (!IsNumeric(price)) {
                        price = "0";
                    }
                    values += "," + price;
                    price = cue.Effects[j].GetAdditionalFieldValue("price2");
                    if (!IsNumeric(price))
                    {
                        price = "0";
                    }
                    values += "," + price;
                    price = cue.Effects[j].GetAdditionalFieldValue("price3");
                    if (!IsNumeric(price))
                    {
                        price = "0";
                    }
                    values += "," + price;
                    values += ",'" + DoubleUpSingleQuote(cue.Effects[j].GetAdditionalFieldValue("custom1")) + "'";
                    values += ",'" + DoubleUpSingleQuote(cue.Effects[j].GetAdditionalFieldValue("custom2")) + "'";

                    myCommand = new OleDbCommand("INSERT INTO EVENTS(" + columns + ") VALUES (" + values + ")", myConnection);
                    myCommand.ExecuteNonQuery();
                    count++;
                }

                for (int j = 0; j < cue.Beams.Count; j++)
                {
                    // Beam rows fill only 14 columns. PAN and TILT are empty, QTY and PFT are 1,
                    // and CAL and DUR are 0. On import the zero CAL keeps the effect branch from
                    // reading the row, and the beam is rebuilt from BEAM and POS.
                    columns = "CUE,[TIME],HH,MM,SS,FF,POS,BEAM,PAN,TILT,QTY,PFT,CAL,DUR";
                    values = count.ToString() + "," + (ff + (ss << 8) + (mm << 16) + (hh << 24)) + "," +
                        hh + ","
                        + mm + ","
                        + ss + "," + ff + ",'" + DoubleUpSingleQuote(cue.Beams[j].PositionName) + "'";
                    values += ",'" + DoubleUpSingleQuote(cue.Beams[j].ExportToVisualString()) + "'";
                    values += ",''";
                    values += ",''";
                    values += ",1";
                    values += ",1";
                    values += ",0";
                    values += ",0";

                    myCommand = new OleDbCommand("INSERT INTO EVENTS(" + columns + ") VALUES (" + values + ")", myConnection);
                    myCommand.ExecuteNonQuery();
                    count++;
                }
            }

            // Every insert has been run on the same connection before it closes.
            myConnection.Close();
        }

        public static void ImportVSDScriptIntoProject(VisualCreatorProject project, string filename)
        {
            OleDbConnection myConnection;
            OleDbCommand myCommand;
            OleDbDataReader myReader;

            myConnection = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0;" +
                "Data Source=" + filename);
            myConnection.Open();

            myCommand = new OleDbCommand("SELECT * FROM EVENTS", myConnection);
            myReader = myCommand.ExecuteReader();
            // The script is emptied, then seeded with a cue at time 0 marked as a scene named "New
            // Scene", so the rebuilt script starts with a scene even if no row supplies one.
            project.Script.Clear();

            VisualScriptCue currentCue = project.Script.InsertCue(0);
            currentCue.NewScene = true;
            currentCue.NewSceneName = "New Scene";

            while (myReader.Read())
            {
                // Rows are read only when all four time columns exist. Because the columns belong
                // to the table, either every row is read or none is.
                if ((CheckForColumn(myReader, "HH")) && (CheckForColumn(myReader, "MM")) &&
                    (CheckForColumn(myReader, "SS")) && (CheckForColumn(myReader, "FF")))
                {
                    int hh = VSDSupport.General.ToInt32(myReader["HH"].ToString());
                    int mm = VSDSupport.General.ToInt32(myReader["MM"].ToString());
                    int ss = VSDSupport.General.ToInt32(myReader["SS"].ToString());
                    int ff = VSDSupport.General.ToInt32(myReader["FF"].ToString());
                    // Frames are counted at 30 per second with integer division, so frame 4 adds
                    // 4000/30 = 133 ms. Example: 01:02:03 frame 4 gives 133 + 3000 + 120000 +
                    // 3600000 = 3723133.
                    int totalTime = (ff * 1000 / 30) +
                        (ss * 1000) +
                        (mm * 60 * 1000) +
                        (hh * 60 * 60 * 1000);

                    // Rows with the same time go to the same cue; a time not yet present adds a
                    // new cue.
                    currentCue = project.Script.GetCueByTime(totalTime);
                    if (currentCue == null) {
                        currentCue = project.Script.InsertCue(totalTime);
                    }

                    // Rows that leave WORLD, Next or EVENT DESCRIPTION empty (effect and beam rows)
                    // keep what the cue row set.
                    if (CheckForColumn(myReader, "WORLD") && myReader["WORLD"].ToString().Length > 0)
                    {
                        currentCue.ModelName = myReader["WORLD"].ToString();
                    }

                    if (CheckForColumn(myReader, "CAMERA"))
                    {
                        // Camera values are parsed only from text in the camera(...) form; any
                        // other CAMERA text is ignored.
                        string cameraLink = myReader["CAMERA"].ToString();
                        if (cameraLink.StartsWith("camera("))
                        {
                            currentCue.CameraX = CreatorCameraReference.GetCameraXFromReference(cameraLink);
                            currentCue.CameraY = CreatorCameraReference.GetCameraYFromReference(cameraLink);
                            currentCue.CameraZ = CreatorCameraReference.GetCameraZFromReference(cameraLink);
                            currentCue.CameraRX = CreatorCameraReference.GetCameraRXFromReference(cameraLink);
                            currentCue.CameraRY = CreatorCameraReference.GetCameraRYFromReference(cameraLink);
                            currentCue.CameraRZ = CreatorCameraReference.GetCameraRZFromReference(cameraLink);
                            currentCue.CameraTransitionTime = CreatorCameraReference.GetCameraTimeFromReference(cameraLink);
                            currentCue.CameraSet = true;
                        }
                    }

                    if (CheckForColumn(myReader, "CUSTOM2"))
                    {
                        // An empty CUSTOM2 leaves the scene flag as it was, so a later row at the
                        // same time cannot clear it.
                        string sceneName = myReader["CUSTOM2"].ToString();
                        if (sceneName.Length > 0)
                        {
                            currentCue.NewScene = true;
                            currentCue.NewSceneName = sceneName;
                        }
                    }

                    if ((CheckForColumn(myReader, "BEAM")) && (CheckForColumn(myReader, "POS")))
                    {
                        // A row becomes a beam only when its BEAM text starts with "beam(". The
                        // beam parses its own string and takes the row's POS as its position.
                        string value = myReader["BEAM"].ToString();
                        string pos = myReader["POS"].ToString();
                        if (value.StartsWith("beam("))
                        {
                            VisualScriptCueBeam beam = new VisualScriptCueBeam();
                            beam.ImportFromVisualString(value);
                            beam.PositionName = pos;
                            currentCue.Beams.Add(beam);
                        }
                    }

                    if (CheckForColumn(myReader, "next") && myReader["next"].ToString().Length > 0) {
                        currentCue.SetAdditionalFieldValue("next", myReader["next"].ToString());
                    }
                    if (CheckForColumn(myReader, "event description") && myReader["event description"].ToString().Length > 0) {
                        currentCue.SetAdditionalFieldValue("event description", myReader["event description"].ToString());
                    }

                    // An effect needs all seven of these columns. If any is missing from the
                    // table, no effects are imported at all.
                    if ((CheckForColumn(myReader, "VISUALREFERENCE")) && (CheckForColumn(myReader, "PAN")) && (CheckForColumn(myReader, "TILT")) &&
                        (CheckForColumn(myReader, "POS")) && (CheckForColumn(myReader, "QTY")) &&
                        (CheckForColumn(myReader, "DUR")) && (CheckForColumn(myReader, "CAL")))
                    {

                        string visualReference = myReader["VISUALREFERENCE"].ToString();
                        string panString = myReader["PAN"].ToString();
                        string tiltString = myReader["TILT"].ToString();
                        string positionName = myReader["POS"].ToString();
                        int quantity = VSDSupport.General.ToInt32(myReader["QTY"].ToString());
                        int duration = VSDSupport.General.ToInt32(myReader["DUR"].ToString());
                        int caliber = VSDSupport.General.ToInt32(myReader["CAL"].ToString());

                        // All three numbers must be positive. This skips cue-level rows and beam
                        // rows, whose CAL and DUR are 0.
                        if ((quantity > 0) && (duration > 0) && (caliber > 0))
                        {
                            if ((panString.Length > 0) || (tiltString.Length > 0))
                            {
                                // The row also needs a position name and a VISUALREFERENCE in the
                                // shoot(...) form; otherwise no effect is created.
                                if ((positionName.Length > 0) && visualReference.StartsWith("shoot("))
                                {
                                    string[] pans;
                                    string[] tilts;
                                    // A missing pan or tilt list counts as a single 0 angle. Only a '-'
                                    // after a digit separates angles; any other '-' is a minus sign,
                                    // so "-30--20" gives -30 and -20.
                                    if (panString.Length > 0)
                                    {
                                        pans = System.Text.RegularExpressions.Regex.Split(panString, "(?<=[0-9])-");
                                    }
                                    else
                                    {
                                        pans = new string[] { "0" };
                                    }
                                    if (tiltString.Length > 0)
                                    {
                                        tilts = System.Text.RegularExpressions.Regex.Split(tiltString, "(?<=[0-9])-");
                                    }
                                    else
                                    {
                                        tilts = new string[] { "0" };
                                    }

                                    // The angle count is the longer list's length, and the shorter
                                    // list repeats its last value. Example: pans "10-20-30" and
                                    // tilts "5" give (10,5), (20,5) and (30,5).
                                    int maxAngles = pans.Length;
                                    if (tilts.Length > maxAngles)
                                    {
                                        maxAngles = tilts.Length;
                                    }

                                    VisualScriptCueEffect effect = new VisualScriptCueEffect();



                                    // A caliber parsed from the visual reference wins. The CAL
                                    // column, already checked to be positive, is used only when
                                    // the reference yields 0.
                                    effect.Caliber = CreatorVisualReference.GetCaliberFromVisualReference(visualReference);
                                    if (effect.Caliber == 0)
                                    {
                                        effect.Caliber = caliber;
                                    }

                                    effect.ColorString = CreatorVisualReference.GetColorStringFromVisualReference(visualReference);
                                    // DUR holds script duration units and is converted back to
                                    // milliseconds for the effect.
                                    effect.Duration = Utilities.GetMillisFromScriptDuration(duration);
                                    effect.EffectName = CreatorVisualReference.GetEffectNameFromVisualReference(visualReference);
                                    effect.Height = CreatorVisualReference.GetHeightFromVisualReference(visualReference);
                                    // A zero height from the reference falls back to twice the
                                    // caliber, so caliber 3 gives height 6.
                                    if (effect.Height == 0)
                                    {
                                        effect.Height = effect.Caliber * 2;
                                    }
                                    effect.PositionName = positionName;
                                    // CheckForColumn ignores case, so this reads the same column
                                    // as the "effect description" additional field below. Both end
                                    // up holding that text.
                                    if (CheckForColumn(myReader, "EFFECT DESCRIPTION")) {
                                        effect.EffectDescription = myReader["EFFECT DESCRIPTION"].ToString();
                                    }
                                    if (CheckForColumn(myReader, "REF")) {
                                        effect.EffectRef = myReader["REF"].ToString();
                                    }

                                    for (int i = 0; i < maxAngles; i++)
                                    {
                                        int pan, tilt;
                                        if (i < pans.Length)
                                        {
                                            pan = VSDSupport.General.ToInt32(pans[i]);
                                        }
                                        else
                                        {
                                            pan = VSDSupport.General.ToInt32(pans[pans.Length - 1]);
                                        }

                                        if (i < tilts.Length)
                                        {
                                            tilt = VSDSupport.General.ToInt32(tilts[i]);
                                        }
                                        else
                                        {
                                            tilt = VSDSupport.General.ToInt32(tilts[tilts.Length - 1]);
                                        }

                                        effect.AddAngles(pan, tilt);
                                    }

                                    // Each additional field is copied as text whenever its column
                                    // exists, even when empty, unlike the cue's next and event
                                    // description fields.
                                    if (CheckForColumn(myReader, "addr")) {
                                        effect.SetAdditionalFieldValue("addr", myReader["addr"].ToString());
                                    }
                                    if (CheckForColumn(myReader, "cghz")) {
                                        effect.SetAdditionalFieldValue("cghz", myReader["cghz"].ToString());
                                    }
                                    if (CheckForColumn(myReader, "angle")) {
                                        effect.SetAdditionalFieldValue("angle", myReader["angle"].ToString());
                                    }
                                    if (CheckForColumn(myReader, "effect description")) {
                                        effect.SetAdditionalFieldValue("effect description", myReader["effect description"].ToString());
                                    }
                                    if (CheckForColumn(myReader, "mfg")) {
                                        effect.SetAdditionalFieldValue("mfg", myReader["mfg"].ToString());
                                    }
                                    if (CheckForColumn(myReader, "magazine")) {
                                        effect.SetAdditionalFieldValue("magazine", myReader["magazine"].ToString());
                                    }
                                    if (CheckForColumn(myReader, "price1")) {
                                        effect.SetAdditionalFieldValue("price1", myReader["price1"].ToString());
                                    }
                                    if (CheckForColumn(myReader, "price2")) {
                                        effect.SetAdditionalFieldValue("price2", myReader["price2"].ToString());
                                    }
                                    if (CheckForColumn(myReader, "price3")) {
                                        effect.SetAdditionalFieldValue("price3", myReader["price3"].ToString());
                                    }
                                    if (CheckForColumn(myReader, "custom1")) {
                                        effect.SetAdditionalFieldValue("custom1", myReader["custom1"].ToString());
                                    }
                                    if (CheckForColumn(myReader, "custom2")) {
                                        effect.SetAdditionalFieldValue("custom2", myReader["custom2"].ToString());
                                    }

                                    // The effect joins whichever cue matched this row's time.
                                    currentCue.Effects.Add(effect);
                                }
                            }
                        }
                    }
                }
            }

            myReader.Close();
            myConnection.Close();
        }

        /// <summary>
        /// Equals on strings compares ordinally and by case, so "Stage" does not match "stage".
        /// Only cues whose model name is exactly oldName change.
        /// </summary>
        public static void ReplaceModelName(VisualScript script, string oldName, string newName)
        {
            for (int i = 0; i < script.CueCount; i++)
            {
                VisualScriptCue cue = script.Cues[i];
                if(cue.ModelName.Equals(oldName))
                {
                    cue.ModelName = newName;
                }
            }
        }

        /// <summary>
        /// The first pass creates one descriptor per cue that starts a scene. The second pass gives
        /// each scene a duration and the list of cue indexes it spans. A script with no cues
        /// returns an empty list.
        /// </summary>
        public static List<CreatorSceneDescriptor> GetScenesFromScript(VisualScript script, VisualModelCollection models, Bitmap[] snapshots)
        {
            List<CreatorSceneDescriptor> scenes = new List<CreatorSceneDescriptor>();
            // The model name carries forward from the latest cue that set one, so a scene cue
            // without its own model uses the previous one.
            string modelName = "";
            
            for (int i = 0; i < script.CueCount; i++)
            {
                VisualScriptCue cue = script.Cues[i];
                if (cue.ModelName.Length > 0)
                {
                    modelName = cue.ModelName;
                }
                if (cue.NewScene)
                {
                    // An unknown or empty model name falls back to index 0. snapshots, when given,
                    // must have an entry at every index GetModelIndex can return.
                    int index = models.GetModelIndex(modelName);
                    if (index < 0)
                    {
                        index = 0;
                    }
                    CreatorSceneDescriptor csd = new CreatorSceneDescriptor();
                    csd.name = cue.NewSceneName;
                    csd.selected = cue.IsSelected;
                    if (snapshots != null)
                    {
                        csd.snapshot = snapshots[index];
                    }
                    else
                    {
                        csd.snapshot = null;
                    }
                    csd.startTime = cue.Time;
                    scenes.Add(csd);
                }
            }

            // Each scene lasts until the next scene's start; the last one lasts until the last
            // cue's time. Example: scenes at 0 and 5000 with a last cue at 12000 give 5000 and
            // 7000, and a final scene on the last cue gives 0.
            for (int i = 0; i < scenes.Count; i++)
            {
                // The cue range runs from the scene's own cue through the cue before the next
                // scene's start, or through the final cue for the last scene.
                int sceneStart = script.GetCueIndexByTime(scenes[i].startTime);
                int endCue;
                if (i == scenes.Count - 1)
                {
                    scenes[i].duration = script.Cues[script.CueCount - 1].Time - scenes[i].startTime;
                    endCue = script.CueCount - 1;
                }
                else
                {
                    scenes[i].duration = scenes[i + 1].startTime - scenes[i].startTime;
                    endCue = script.GetCueIndexByTime(scenes[i + 1].startTime) - 1;
                }

                for (int j = sceneStart; j <= endCue; j++)
                {
                    CreatorSceneCueDescriptor ccd = new CreatorSceneCueDescriptor();
                    // Every cue in a scene starts out selected, whatever the cue's own IsSelected
                    // value.
                    ccd.selected = true;
                    ccd.startTime = script.Cues[j].Time;
                    ccd.cueIndex = j;
                    scenes[i].cues.Add(ccd);
                }
            }

            return scenes;
        }
    }
}

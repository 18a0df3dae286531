/*
 * Imports and exports a binary project file: a 10-byte header, then twelve fixed 256-byte
 * Windows-1252 text slots, then a tail. Import reads the slots and resolves five referenced paths
 * before it clears and fills the VisualCreatorProject; export frames its slots with the header and
 * tail of PYRTemplate.content.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;

using VSDSupport;
using VSDSupport.VisualCreator;
using VSDComponents;


namespace DalroTix
{
    public class ShowDirectorProjectFile
    {
        public ShowDirectorProjectFile() { }

        /// <summary>
        /// Reads n bytes so the next slot starts aligned, decodes them as Windows-1252 and passes
        /// the text to ScriptUtilities.RemoveTrailingSpaces.
        /// </summary>
        public static string ReadSDString(BinaryReader reader, int n)
        {
            return ScriptUtilities.RemoveTrailingSpaces(Encoding.GetEncoding(1252).GetString(
                reader.ReadBytes(n)));
        }

        /// <summary>
        /// Writes exactly n bytes: str's Windows-1252 bytes cut at n, then 0x20 padding; "ab" with
        /// n = 4 gives 61 62 20 20, and an empty str gives n spaces. str must not be null.
        /// </summary>
        public static void WriteSDString(BinaryWriter writer, string str, int n)
        {
            if (str.Length > 0)
            {
                Byte[] strBytes = Encoding.GetEncoding(1252).GetBytes(str);
                Byte[] outStrBytes = new Byte[n];

                for (int i = 0; i < n; i++)
                {
                    if (i < strBytes.Length)
                        outStrBytes[i] = strBytes[i];
                    else
                        outStrBytes[i] = 0x20;
                }
                
                writer.Write(outStrBytes);
            }
            else
            {
                for (int i = 0; i < n; i++)
                    writer.Write((Byte)0x20);
            }
        }

        /// <summary>
        /// Names without a separator are returned prefixed but unchecked. A separated path that
        /// doesn't exist prompts the user: Yes gives basePath plus Utilities.GetFilename of it, No
        /// gives null.
        /// </summary>
        public static string CheckAndCorrectFilename(string fileToCheck, string basePath)
        {
            // A name without a path separator is taken as relative and prefixed with basePath.
            int pathIndex = fileToCheck.IndexOfAny(new char[] { '\\', '/' });

            if (pathIndex < 0 || pathIndex >= fileToCheck.Length)
            {
                return basePath + fileToCheck;
            }
            else if (!File.Exists(fileToCheck))
            {
                if (MessageBox.Show("The file '" + fileToCheck + "', referenced in the importing " +
                    "project, doesn't exist! Would you like to re-path it with the VSD project path?",
                    "PyroCreator 4D - Message", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    return basePath + Utilities.GetFilename(fileToCheck);
                }
                else
                    return null;
            }
            else
                return fileToCheck;
        }

        public static bool ImportShowDirectorProject(VisualCreatorProject project, string filename)
        {
            BinaryReader br = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read));

            // Skips the 10-byte header, read as five Int16 values.
            br.ReadInt16();
            br.ReadInt16();
            br.ReadInt16();
            br.ReadInt16();
            br.ReadInt16();

            // Of the twelve slots, counting from 0, only 1 (script), 4 (effect manager), 7
            // (music), 9 (model) and 11 (library) are kept; the rest just advance the stream.
            ReadSDString(br, 256);
            string scriptFilename = ReadSDString(br, 256);
            ReadSDString(br, 256);
            ReadSDString(br, 256);
            string effectManagerFilename = ReadSDString(br, 256);
            ReadSDString(br, 256);
            ReadSDString(br, 256);
            string musicFilename = ReadSDString(br, 256);
            ReadSDString(br, 256);
            string modelFilename = ReadSDString(br, 256);
            ReadSDString(br, 256);
            string libraryFilename = ReadSDString(br, 256);

            br.Close();

            // A declined re-path returns false here, before project.Clear(), so a cancelled import
            // leaves the project as it was.
            effectManagerFilename = CheckAndCorrectFilename(effectManagerFilename, Utilities.GetPath(filename));
            if (effectManagerFilename == null)
                return false;

            libraryFilename = CheckAndCorrectFilename(libraryFilename, Utilities.GetPath(filename));
            if (libraryFilename == null)
                return false;

            musicFilename = CheckAndCorrectFilename(musicFilename, Utilities.GetPath(filename));
            if (musicFilename == null)
                return false;

            modelFilename = CheckAndCorrectFilename(modelFilename, Utilities.GetPath(filename));
            if (modelFilename == null)
                return false;

            scriptFilename = CheckAndCorrectFilename(scriptFilename, Utilities.GetPath(filename));
            if (scriptFilename == null)
                return false;

            project.Clear();
            project.EffectManagerFilename = effectManagerFilename;
            project.LibraryFilename = libraryFilename;
            project.MusicFilename = musicFilename;
            project.Name = Utilities.GetFilenameNoExtension(filename);
            project.Environment.ImportModels(modelFilename);

            ScriptUtilities.ImportVSDScriptIntoProject(project, scriptFilename);

            return true;
        }

        public static void ExportShowDirectorProject(VisualCreatorProject project, string filename)
        {
            BinaryWriter bw = new BinaryWriter(new FileStream(filename, FileMode.Create));

            // Requires PYRTemplate.content to be set and at least 3082 bytes long; its first 10
            // bytes become the header.
            bw.Write(PYRTemplate.content, 0, 10);

            // Drops a four-character extension such as ".abc": "show.abc" gives "show" for the
            // .scx, .chr and .pos names.
            string basePath = filename.Substring(0, filename.Length - 4);

            // Slots match the import layout, except that import skips slot 8 (.chr) and reads slot
            // 9 (.pos) as the model file.
            WriteSDString(bw, filename, 256);
            WriteSDString(bw, basePath + ".scx", 256);
            WriteSDString(bw, "", 256);
            WriteSDString(bw, "", 256);
            WriteSDString(bw, project.EffectManagerFilename, 256);
            WriteSDString(bw, "", 256);
            WriteSDString(bw, "", 256);
            WriteSDString(bw, project.MusicFilename, 256);
            WriteSDString(bw, basePath + ".chr", 256);
            WriteSDString(bw, basePath + ".pos", 256);
            WriteSDString(bw, "", 256);
            WriteSDString(bw, project.LibraryFilename, 256);
            
            // 3082 = 10 header bytes + 12 × 256 slot bytes, so the output keeps the template's
            // total length.
            int tailStart = 3082;

            bw.Write(PYRTemplate.content, tailStart, PYRTemplate.content.Length - tailStart);

            bw.Flush();
            bw.Close();
        }
    }
}

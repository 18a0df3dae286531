/*
 * Packs a creator project and the files it references into a ZIP archive, and unpacks such an
 * archive into a folder, rewriting the project's stored paths to point at the extracted copies.
 * Export and import share one layout: model files under Models/<model name>/, sky and terrain
 * files under Sky/ and Terrain/, and the music, library, effect manager and .vsc project files at
 * the archive root. Both show a progress form and call Application.DoEvents between entries, so
 * the work runs on the UI thread. Small helpers read and write whole files, build folder chains
 * and test list membership.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VSDSupport.VisualCreator;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using System.Threading;

namespace DalroTix
{
    /// <summary>
    /// Pairs the name an entry gets inside the archive, with '/' separators, with the path of the
    /// file on disk that supplies its bytes.
    /// </summary>
    public class ZIPEntryDescriptor
    {
        public string entryName;
        public string filename;

        public ZIPEntryDescriptor()
        {
            entryName = "";
            filename = "";
        }
    }

    public class ZIPManager
    {
        public ZIPManager()
        {
        }

        /// <summary>
        /// FileMode.Create replaces any existing file with content.
        /// </summary>
        public static void WriteFile(byte[] content,string filename)
        {
            FileStream fstr = new FileStream(filename,FileMode.Create);

            fstr.Write(content,0,content.Length);
            fstr.Flush();
            fstr.Close();
        }

        /// <summary>
        /// The whole file is read into one buffer sized by its length; export reads every archive
        /// entry this way.
        /// </summary>
        public static byte[] ReadFile(string filename)
        {
            FileStream fstr = new FileStream(filename, FileMode.Open, FileAccess.Read);
            byte[] content = new byte[fstr.Length];

            fstr.Read(content,0,content.Length);
            fstr.Close();

            return content;
        }

        /// <summary>
        /// Compares the disk filename, not the entry name, ignoring case. It is used only to keep a
        /// sky or terrain file from being added a second time.
        /// </summary>
        public static bool IsEntryContained(List<ZIPEntryDescriptor> list,string filename)
        {
            filename = filename.ToLower();

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].filename.ToLower().Equals(filename)) return true;
            }

            return false;
        }

        /// <summary>
        /// Every segment except the last is created as a folder; the last is taken to be the file
        /// name. With base "D:\out" and "Models\Tree\a.skp" this creates D:\out\Models and
        /// D:\out\Models\Tree.
        /// </summary>
        public static void CreateDirectoryStructure(string baseFolder, string entryName)
        {
            string[] folders = entryName.Split(new string[]{"\\"},StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < folders.Length - 1; i++)
            {
                baseFolder += "\\" + folders[i];
                if (!Directory.Exists(baseFolder))
                {
                    Directory.CreateDirectory(baseFolder);
                }
            }
        }

        /// <summary>
        /// Both paths go through GetFullPath, which resolves ".." segments, and the entry must then
        /// start with the base folder plus a separator. "..\x.txt" resolves above the base and
        /// gives false. Any exception from a malformed path also gives false.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string entryName)
        {
            try
            {
                string basePath = Path.GetFullPath(baseFolder + "\\");
                // The trailing separator stops a sibling such as "D:\out2" from matching the
                // prefix "D:\out".
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString())) basePath += Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(baseFolder + "\\" + entryName);

                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Walks the hierarchy recursively. The node named "root", matched ignoring case, has its
        /// file cleared. Every other node with a file keeps only the file name, placed under
        /// basePath. Nodes without a file stay empty.
        /// </summary>
        public static void ChangeDirectoriesToHierarchy(VisualModelHierarchyNode node, string basePath)
        {
            if (!node.Name.ToLower().Equals("root"))
            {
                if (node.ObjectFilename.Length > 0) node.ObjectFilename = basePath + Utilities.GetFilename(node.ObjectFilename);
            }
            else
            {
                node.ObjectFilename = "";
            }

            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                ChangeDirectoriesToHierarchy(node.ChildNodes[i], basePath);
            }
        }

        /// <summary>
        /// Returns the full path of the extracted .vsc file, or an empty string when the archive
        /// holds none.
        /// </summary>
        public static string ImportCreatorProject(string zipFilename,string destinationFolder)
        {
            VisualCreatorProject project;
            ZipEntry currEntry;
            ZipInputStream zfile;
            FileStream fstr;
            string output = "";
            int numEntry = 0;
            int currNum;

            project = new VisualCreatorProject();

            fstr = new FileStream(zipFilename, FileMode.Open, FileAccess.Read);
            zfile = new ZipInputStream(fstr);

            // Count the number of entries
            while ((currEntry = zfile.GetNextEntry()) != null)
            {
                numEntry++;
            }

            // The first pass only counts entries so the progress bar can be scaled. The input
            // stream only reads forward, so it is closed and reopened for the second pass.
            zfile.Close();
            fstr = new FileStream(zipFilename, FileMode.Open, FileAccess.Read);
            zfile = new ZipInputStream(fstr);

            ProgressMessageForm form = Utilities.CreateAsyncProgressMessageForm("Importing files...");
            form.Show();
            form.Refresh();
            Application.DoEvents();
            // The short sleep and the extra DoEvents let the newly shown form paint before the
            // extraction loop starts.
            Thread.Sleep(100);
            form.Refresh();
            Application.DoEvents();

            currNum = 0;
            while ((currEntry = zfile.GetNextEntry()) != null)
            {
                byte[] data;
                string filename;

                // The entry is read to its end: its size may be unknown (-1) until then.
                MemoryStream entryData = new MemoryStream();
                zfile.CopyTo(entryData);
                data = entryData.ToArray();
                filename = currEntry.Name.Replace("/", "\\");

                // Entries that resolve outside destinationFolder are skipped without writing, but
                // they still advance the progress count.
                if (IsInsideFolder(destinationFolder, filename))
                {
                    CreateDirectoryStructure(destinationFolder, filename);
                    WriteFile(data, destinationFolder + "\\" + filename);

                    // If the archive holds several .vsc files, the last one extracted is the one
                    // loaded and returned.
                    if (filename.ToLower().EndsWith(".vsc")) output = destinationFolder + "\\" + filename;
                }

                // The bar is set before the counter advances, so with 4 entries it shows 0, 25, 50
                // and 75.
                form.progressBar.Value = currNum * 100 / numEntry;
                form.Refresh();
                Application.DoEvents();

                currNum++;
            }

            zfile.Close();
            form.Close();
            // A ZIP without a project file imports nothing: the caller is told by the empty name.
            if (output.Length == 0) return output;

            // The extracted project is reloaded, its paths are pointed at the export layout inside
            // destinationFolder, and it is saved back over the same file.
            project = new VisualCreatorProject();
            project.Load(output);

            for (int k = 0; k < project.Environment.ModelCount; k++)
            {
                VisualModel model = project.Environment.get_Models(k);

                // The stage file is always rewritten, while sky and terrain are rewritten only
                // when set. The base passed to the hierarchy ends with a separator because
                // ChangeDirectoriesToHierarchy appends the file name to it directly.
                model.StageFilename = destinationFolder + "\\Models\\" + model.Name + "\\" + Utilities.GetFilename(model.StageFilename);
                if (model.SkyFilename.Length > 0) model.SkyFilename = destinationFolder + "\\Sky\\" + Utilities.GetFilename(model.SkyFilename);
                if (model.TerrainFilename.Length > 0) model.TerrainFilename = destinationFolder + "\\Terrain\\" + Utilities.GetFilename(model.TerrainFilename);

                ChangeDirectoriesToHierarchy(model.HierarchyTree.Root, destinationFolder + "\\Models\\" + model.Name + "\\");
            }

            if (project.MusicFilename.Length > 0) project.MusicFilename = destinationFolder + "\\" + Utilities.GetFilename(project.MusicFilename);
            if (project.LibraryFilename.Length > 0) project.LibraryFilename = destinationFolder + "\\" + Utilities.GetFilename(project.LibraryFilename);
            if (project.EffectManagerFilename.Length > 0) project.EffectManagerFilename = destinationFolder + "\\" + Utilities.GetFilename(project.EffectManagerFilename);

            project.Save(output);

            return output;
        }

        public static void ExportCreatorProject(string zipFilename, VisualCreatorProject project, string projectFilename)
        {
            List<ZIPEntryDescriptor> fileList = new List<ZIPEntryDescriptor>();
            VisualModel model;
            List<string> files;
            ZipOutputStream outfile;
            ZIPEntryDescriptor entry;
            FileStream fstr;
            int i, j;

            // Build the file list to compress
            for (i = 0; i < project.Environment.ModelCount; i++)
            {
                model = project.Environment.get_Models(i);

                // Only files that exist on disk are archived; missing ones are left out silently.
                files = project.GetModelFiles(model.StageFilename);

                for (j = 0; j < files.Count; j++)
                {
                    if (File.Exists(files[j]))
                    {
                        entry = new ZIPEntryDescriptor();
                        entry.entryName = "Models/" + model.Name + "/" + Utilities.GetFilename(files[j]);
                        entry.filename = files[j];

                        fileList.Add(entry);
                    }
                }

                if (File.Exists(model.SkyFilename) && (!IsEntryContained(fileList, model.SkyFilename)))
                {
                    entry = new ZIPEntryDescriptor();
                    entry.entryName = "Sky/" + Utilities.GetFilename(model.SkyFilename);
                    entry.filename = model.SkyFilename;

                    fileList.Add(entry);
                }

                if (File.Exists(model.TerrainFilename) && (!IsEntryContained(fileList, model.TerrainFilename)))
                {
                    entry = new ZIPEntryDescriptor();
                    entry.entryName = "Terrain/" + Utilities.GetFilename(model.TerrainFilename);
                    entry.filename = model.TerrainFilename;

                    fileList.Add(entry);
                }
            }

            if (File.Exists(project.MusicFilename))
            {
                entry = new ZIPEntryDescriptor();
                entry.entryName = Utilities.GetFilename(project.MusicFilename);
                entry.filename = project.MusicFilename;
                fileList.Add(entry);
            }
            if (File.Exists(project.LibraryFilename))
            {
                entry = new ZIPEntryDescriptor();
                entry.entryName = Utilities.GetFilename(project.LibraryFilename);
                entry.filename = project.LibraryFilename;
                fileList.Add(entry);
            }
            if (File.Exists(project.EffectManagerFilename))
            {
                entry = new ZIPEntryDescriptor();
                entry.entryName = Utilities.GetFilename(project.EffectManagerFilename);
                entry.filename = project.EffectManagerFilename;
                fileList.Add(entry);
            }

            // Store the vsc itself
            entry = new ZIPEntryDescriptor();
            entry.entryName = Utilities.GetFilename(projectFilename);
            // The in-memory project is saved to a temporary copy under %APPDATA%\ShowDirector.
            // That copy is archived under the name taken from projectFilename and deleted once the
            // archive is closed. projectFilename provides only the name.
            string path = System.Environment.GetEnvironmentVariable("APPDATA") + "\\ShowDirector";
            entry.filename = path + "\\" + Utilities.GetFilename(projectFilename);

            fileList.Add(entry);

            project.Save(path + "\\" + Utilities.GetFilename(projectFilename));

            // Create ZIP file
            fstr = new FileStream(zipFilename, FileMode.Create);
            outfile = new ZipOutputStream(fstr);
            // Level 9 is the highest compression level SharpZipLib offers.
            outfile.SetLevel(9);

            ProgressMessageForm form = Utilities.CreateAsyncProgressMessageForm("Exporting files...");
            form.Show();
            form.Refresh();
            Application.DoEvents();
            Thread.Sleep(100);
            form.Refresh();
            Application.DoEvents();

            for (i = 0; i < fileList.Count; i++)
            {
                ZipEntry e;
                byte[] content = ReadFile(fileList[i].filename);

                e = new ZipEntry(fileList[i].entryName);

                outfile.PutNextEntry(e);
                outfile.Write(content, 0, content.Length);

                // Same scaling as the import: the last entry shows (n-1)*100/n, never 100.
                form.progressBar.Value = i * 100 / fileList.Count;
                form.Refresh();
                Application.DoEvents();
            }

            form.Close();
            // Finish writes the archive's central directory before the stream is closed.
            outfile.Finish();
            outfile.Close();

            File.Delete(path + "\\" + Utilities.GetFilename(projectFilename));
        }
    }
}

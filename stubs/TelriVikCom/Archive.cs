// Stand-in for the maker's common library TelriVikCom (not available): its profile archive reader.
// Here an .rlarp archive is a zip file.
using System;
using System.IO;
using System.IO.Compression;

namespace TelriVikCom.Archive
{
    public static class RLArchive
    {
        /// <summary>Extracts the archive into folder (overwriting); name = the first file it held. false on error.</summary>
        public static bool UnCompress_rlarp(string archive, string folder, ref string name)
        {
            try
            {
                string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string first = null;
                using (ZipArchive zip = ZipFile.OpenRead(archive))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.Name.Length == 0) continue; // a folder entry
                        string target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                        if (!target.StartsWith(root, StringComparison.Ordinal)) return false; // outside the folder
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        entry.ExtractToFile(target, true);
                        if (first == null) first = entry.FullName;
                    }
                }
                if (first == null) return false;
                name = first;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

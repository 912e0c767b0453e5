// Stand-in for the ZLibNet library: only the members that GalviVio calls, extracting
// with System.IO.Compression.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZLibNet
{
    public enum enIfFileExist
    {
        Overwrite
    }

    public class UnZipper
    {
        public string Destination;
        public enIfFileExist IfFileExist;
        public List<string[]> ItemList = new List<string[]>();
        public bool Recurse;
        public string ZipFile;

        //Writes the entries whose names match a pattern of ItemList under Destination,
        //those in subfolders only when Recurse is set, overwriting files that exist.
        public void UnZip()
        {
            List<Regex> patterns = ItemList.SelectMany(p => p).Select(Wildcard).ToList();
            using (ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(ZipFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string name = entry.FullName.Replace('\\', '/');
                    if (name.TrimEnd('/').Contains('/') && !Recurse)
                        continue;
                    string path = Path.Combine(Destination, name);
                    if (entry.Name == string.Empty)
                        Directory.CreateDirectory(path);
                    else if (patterns.Any(r => r.IsMatch(entry.Name)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        entry.ExtractToFile(path, true);
                    }
                }
            }
        }

        //"*" and "?" as in file names; a pattern ending in ".*" also takes names without an extension.
        static Regex Wildcard(string pattern)
        {
            bool anyExtension = pattern.EndsWith(".*");
            string body = anyExtension ? pattern.Substring(0, pattern.Length - 2) : pattern;
            return new Regex("^" + Regex.Escape(body).Replace(@"\*", ".*").Replace(@"\?", ".") + (anyExtension ? @"(\..*)?$" : "$"), RegexOptions.IgnoreCase);
        }
    }
}

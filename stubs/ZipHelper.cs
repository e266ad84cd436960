// Stand-in for the maker's zip library (namespace ZipHelper), which is not in the source: it lists
// and unpacks a zip file through System.IO.Compression.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace ZipHelper
{
    public class FileHeader
    {
        public string FileName;

        public FileAttributes FileAttr;
    }

    public class InflateZipFile
    {
        private string zipPath;

        /// <summary>
        /// The entries of the zip opened last, folders (names ending in "/") marked Directory.
        /// </summary>
        public List<FileHeader> ZipDir { get; private set; }

        public void OpenZipFile(string path)
        {
            List<FileHeader> headers = new List<FileHeader>();
            using (ZipArchive archive = ZipFile.OpenRead(path))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    FileHeader header = new FileHeader();
                    header.FileName = entry.FullName;
                    header.FileAttr = entry.FullName.EndsWith("/") ? FileAttributes.Directory : FileAttributes.Normal;
                    headers.Add(header);
                }
            }
            this.zipPath = path;
            this.ZipDir = headers;
        }

        /// <summary>
        /// Writes one entry to destPath. The password is for encrypted entries, which
        /// System.IO.Compression does not read; the callers pass null. createPath makes the
        /// folder of destPath first, for a zip that holds no entry for it.
        /// </summary>
        public void DecompressZipFile(FileHeader header, string password, string destPath, bool overwrite, bool createPath)
        {
            using (ZipArchive archive = ZipFile.OpenRead(this.zipPath))
            {
                if (createPath)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destPath));
                }
                archive.GetEntry(header.FileName).ExtractToFile(destPath, overwrite);
            }
        }
    }
}

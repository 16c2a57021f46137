using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace BravoRo
{
    /// <summary>
    /// Zips files into the program's Backups folder.
    /// </summary>
    public class clsZipLib
    {
        /// <summary>
        /// Zips the file into Backups\tag-yyyyMMdd-HHmmss.zip beside the exe; a missing file throws.
        /// </summary>
        public bool ZipFile(string file, string tag)
        {
            string dir = Path.Combine(Path.GetDirectoryName(clsCommonLib.GetAppPath()), "Backups");
            Directory.CreateDirectory(dir);
            string zipName = Path.Combine(dir, tag + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".zip");
            using (FileStream source = File.OpenRead(file))
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipName)))
            {
                zip.PutNextEntry(new ZipEntry(Path.GetFileName(file.Replace('\\', '/'))));
                source.CopyTo(zip);
            }
            return true;
        }
    }
}

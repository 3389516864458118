/*
 * A FileSystemInfo for a zip archive whose Delete, Exists and Name all work from ZipPath, which
 * the constructor or the property sets.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Belvezo.Utility.Security.Files
{
    public class ZipFileInfo : FileSystemInfo
    {
        public ZipFileInfo(string path)
        {
            ZipPath = path;
        }

        public void Create()
        {
            if (string.IsNullOrEmpty(ZipPath))
                throw new Exception("ZipPath必须要设置为有效的路径，才能创建压缩包文件!");
            // File.Create returns an open stream and truncates any existing file. Disposing the
            // stream leaves an empty file and releases the handle.
            File.Create(ZipPath).Dispose();
        }

        string _zipPath;
        public string ZipPath
        {
            get { return _zipPath; }
            set { _zipPath = value; }
        }

        public override void Delete()
        {
            File.Delete(this.ZipPath);
        }

        public override bool Exists
        {
            get
            {
                return File.Exists(this.ZipPath);
            }
        }

        public override string Name
        {
            get
            {
                return Path.GetFileName(this.ZipPath);
            }
           
        }
    }
}

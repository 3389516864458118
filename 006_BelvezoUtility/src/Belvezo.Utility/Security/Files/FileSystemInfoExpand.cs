/*
 * Extension methods that zip a file or directory through ZipHelper.Zip. Each passes the item's
 * full path, a target path and a password, which is null when omitted.
 */
using System;
using System.IO;
using System.Linq;
using Belvezo.Utility.Text;

namespace Belvezo.Utility.Security.Files
{
    public static class FileSystemInfoExpand
    {
        public static bool Zip(this FileSystemInfo fs,string path,string password)
        {
            return ZipHelper.Zip(fs.FullName,path, password);
        }

        public static bool Zip(this FileSystemInfo fs, string path)
        {

            return ZipHelper.Zip(fs.FullName, path,null);
        }
        public static bool Zip(this FileSystemInfo fs)
        {
            // The default target drops the item's extension and appends ".zip".
            var path_new = fs.FullName.TrimEnd(fs.Extension);
            // ZipHelper's result is returned unchanged.
            return ZipHelper.Zip(fs.FullName, path_new + ".zip", null);
        }
    }
}

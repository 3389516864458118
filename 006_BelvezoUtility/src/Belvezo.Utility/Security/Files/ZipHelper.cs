using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Belvezo.Utility.Security.Files
{
    public static class ZipHelper
    {
        /// <summary>
        /// 压缩文件或整个文件夹,文件夹以其名称作为压缩包内的根目录
        /// </summary>
        public static bool Zip(string source, string zipPath, string password)
        {
            bool isFolder = Directory.Exists(source);
            if (!isFolder && !File.Exists(source))
                return false;
            try
            {
                string root = Path.GetDirectoryName(Path.GetFullPath(source).TrimEnd('\\', '/'));
                string[] files = isFolder ? Directory.GetFiles(source, "*", SearchOption.AllDirectories) : new[] { source };
                using (var zip = new ZipOutputStream(File.Create(zipPath)))
                {
                    zip.Password = password;
                    foreach (var file in files)
                    {
                        var name = Path.GetFullPath(file).Substring(root.Length).TrimStart('\\', '/').Replace('\\', '/');
                        zip.PutNextEntry(new ZipEntry(name) { DateTime = File.GetLastWriteTime(file) });
                        var bytes = File.ReadAllBytes(file);
                        zip.Write(bytes, 0, bytes.Length);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 解压到指定文件夹
        /// </summary>
        public static bool UnZip(string zipPath, string folder, string password)
        {
            if (!File.Exists(zipPath))
                return false;
            try
            {
                new FastZip { Password = password }.ExtractZip(zipPath, folder, null);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

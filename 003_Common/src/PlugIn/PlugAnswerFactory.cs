using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PlugIn
{
    /// <summary>
    /// 从程序目录下的PlugIn文件夹加载操作题插件
    /// </summary>
    public class PlugAnswerFactory
    {
        /// <summary>
        /// 加载插件
        /// </summary>
        /// <param name="name">插件文件名,不含扩展名</param>
        /// <returns>插件不存在时返回null</returns>
        public IPlugAnswer CreatePlugAnswer(string name)
        {
            string path = Application.StartupPath + "\\PlugIn\\" + name + ".dll";
            if (string.IsNullOrEmpty(name) || !File.Exists(path))
                return null;
            Assembly assembly = Assembly.Load(File.ReadAllBytes(path));
            Type type = assembly.GetTypes().FirstOrDefault(t => typeof(IPlugAnswer).IsAssignableFrom(t) && !t.IsAbstract);
            return type == null ? null : (IPlugAnswer)Activator.CreateInstance(type);
        }
    }
}

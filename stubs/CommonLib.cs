// Replacement for the maker's shared library Obremex.CommonLib (not served by any registry):
// the settings file, program-folder paths, free disk space and the language lookup.
// Written from this program's callers; only the members they use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Obremex.CommonLib.Setting
{
    /// <summary>
    /// 设置文件：每行一个 key=value，UTF-8。读不到的键为空字符串。
    /// </summary>
    public class Config
    {
        private readonly string mFile;
        private readonly Dictionary<string, string> mValues = new Dictionary<string, string>();

        public Config(string file)
        {
            mFile = file;
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                int i = line.IndexOf('=');
                if (i > 0) mValues[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
        }

        public List<string> Keys
        {
            get { lock (mValues) return mValues.Keys.ToList(); }
        }

        public string getValue(string key)
        {
            return getStringValue(key, "");
        }

        public string getStringValue(string key, string defaultValue)
        {
            string value;
            lock (mValues)
            {
                return mValues.TryGetValue(key, out value) ? value : defaultValue;
            }
        }

        public bool getBoolValue(string key, bool defaultValue)
        {
            string value = getValue(key).ToLower();
            if (value == "1" || value == "true") return true;
            if (value == "0" || value == "false") return false;
            return defaultValue;
        }

        public void setValue(string key, string value)
        {
            lock (mValues) mValues[key] = value ?? "";
        }

        public void setValue(string key, string value, bool saveNow)
        {
            setValue(key, value);
            if (saveNow) save();
        }

        public void save()
        {
            lock (mValues)
            {
                File.WriteAllLines(mFile, mValues.Select(kv => kv.Key + "=" + kv.Value), Encoding.UTF8);
            }
        }
    }
}

namespace Obremex.CommonLib.IO
{
    public static class Path
    {
        public static bool IsValid(string dir)
        {
            return !string.IsNullOrEmpty(dir) && Directory.Exists(getPhysicalPath(dir));
        }

        public static void createFolder(string dir)
        {
            Directory.CreateDirectory(getPhysicalPath(dir));
        }

        /// <summary>以反斜杠开头的路径是程序目录下的相对路径</summary>
        public static string getPhysicalPath(string path)
        {
            if (path.StartsWith("\\"))
                return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + path;
            return path;
        }

        /// <summary>路径所在的盘符（如 C:）或根目录（如 /）</summary>
        public static string getDriver(string path)
        {
            string root = System.IO.Path.GetPathRoot(path);
            return root.Length > 1 ? root.TrimEnd('\\', '/') : root;
        }
    }
}

namespace Obremex.CommonLib.Hardware
{
    public static class AtapiDevice
    {
        public static ulong GetFreeSpace(string drive)
        {
            return (ulong)new DriveInfo(drive).AvailableFreeSpace;
        }
    }
}

namespace Obremex.CommonLib.Text
{
    /// <summary>No language file ships with this program, so every text is its default.</summary>
    public static class MultiLanguage
    {
        public static string GetString(string key, string defaultValue)
        {
            return defaultValue;
        }
    }
}

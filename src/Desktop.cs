using System;
using System.Diagnostics;

namespace Obremex.FileBatch
{
    /// <summary>
    /// 用系统默认程序打开文件夹或网页。Mono 在 Linux 上的 Process.Start 不会把它们交给桌面，
    /// 所以那里直接调用 xdg-open。
    /// </summary>
    public static class Desktop
    {
        public static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + target.Replace('\\', '/') + "\"");
            }
            else
            {
                Process.Start(target);
            }
        }
    }
}

/*
 * Holds one file's FileInfo, name, extension, path and DealStatus; Execute does nothing and
 * returns 0 unless a subclass overrides it.
 */
namespace Obremex.FileBatch
{
    public class FileObject
    {
        public System.IO.FileInfo fi { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string Name { get; set; }

        public string ExtName { get; set; }

        public string Filepath { get; set; }

        public DealStatus Status { get; set; }

        public virtual int Execute()
        {
            return 0;
        }
    }
}

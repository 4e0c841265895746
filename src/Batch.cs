namespace Obremex.FileBatch
{
    /// <summary>
    /// 处理模块脚本的基类：每个模块的脚本派生一个 Batch，处理一个文件。
    /// </summary>
    public abstract class Batch
    {
        /// <summary>
        /// 脚本所属的模块
        /// </summary>
        public Template CurrentTemplate { get; set; }

        /// <summary>
        /// 处理一个文件，结果保存到 outFolder；成功返回 true
        /// </summary>
        public abstract bool Execute(System.IO.FileInfo file, string outFolder);
    }
}

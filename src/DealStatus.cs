namespace Obremex.FileBatch
{
    /// <summary>
    /// 单个文件的处理状态
    /// </summary>
    public enum DealStatus
    {
        Plan,
        Dealing,
        Finished,
        Failed
    }
}

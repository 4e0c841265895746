namespace Obremex.FileBatch
{
    /// <summary>
    /// 批处理状态
    /// </summary>
    public enum BatchStatus
    {
        Plan,
        Dealing,
        Over,
        Failed,
        Abort
    }
}

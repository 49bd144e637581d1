namespace Editor.Domain.Common.Batch
{
    /// <summary>
    /// 批量编辑的操作对象 (nothing reads its content yet).
    /// </summary>
    public class BatchEditSelectInfo
    {
    }
}

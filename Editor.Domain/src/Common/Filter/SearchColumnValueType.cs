namespace Editor.Domain.Common.Filter
{
    /// <summary>
    /// Value type of a header search column; a new item starts at 0.
    /// </summary>
    public enum SearchColumnValueType
    {
        None
    }
}

namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// Base of MGroupRpt, a group's daily report row (columns CGroupRpt); nothing reads or writes
    /// it yet, so it has no members.
    /// </summary>
    public class JW_GroupRpt
    {
    }
}

namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// Base of MAccountRpt, the account's daily report row (columns CAccountRpt); nothing reads or
    /// writes it yet, so it has no members.
    /// </summary>
    public class JW_AccountRpt
    {
    }
}

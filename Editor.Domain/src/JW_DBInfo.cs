namespace Editor.Domain
{
    /// <summary>
    /// Base of both MDBInfo, a database file's version row (columns CDBInfo); nothing reads or
    /// writes it yet, so it has no members.
    /// </summary>
    public class JW_DBInfo
    {
    }
}

/*
 * Domain model for log report rows that adds nothing to JW_LogRpt.
 */
namespace Editor.Domain.EditorDB
{
    public class MLogRpt : JW_LogRpt
    {
        public MLogRpt()
        { }
    }
}

/*
 * Domain model for plan report rows that adds nothing to JW_PlanRpt.
 */
namespace Editor.Domain.EditorDB
{
    public class MPlanRpt : JW_PlanRpt
    {
        public MPlanRpt()
        { }
    }
}

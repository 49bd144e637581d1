using Editor.DalInterface.Basic;
using Editor.DalInterface.EditorReport;
using Editor.DalSQLite.Basic;

namespace Editor.DalSQLite.EditorReport
{
    /// <summary>
    /// 关键词报告数据访问(报告库): the keyword report screen runs its own SQL on editor_keyword
    /// and editor_keyword_pc_mobile through GetCustomCommand.
    /// </summary>
    public class DKeywordRpt : DBasic, IKeywordRpt, IBasic
    {
    }
}

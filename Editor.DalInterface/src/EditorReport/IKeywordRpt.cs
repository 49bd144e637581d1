using Editor.DalInterface.Basic;

namespace Editor.DalInterface.EditorReport
{
    /// <summary>
    /// 关键词报告数据访问(报告库); the report screens run their own SQL through GetCustomCommand.
    /// </summary>
    public interface IKeywordRpt : IBasic
    {
    }
}

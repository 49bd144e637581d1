using Editor.DalInterface.EditorDB;
using Editor.DalInterface.EditorReport;
using Editor.DalSQLite.EditorDB;
using Editor.DalSQLite.EditorReport;
using Editor.DalSQLite.Manager;

namespace Editor.BLL.Factory
{
    /// <summary>
    /// 数据访问工厂: the database manager and one data access object per table, shared by the
    /// business layer and the report screens.
    /// </summary>
    public static class DalFactory
    {
        /// <summary>
        /// 数据库管理(DBConn.GetConn(DBKey) opens an account's database)
        /// </summary>
        public static DBManager DBManager = new DBManager();

        /// <summary>
        /// 编辑库的数据访问
        /// </summary>
        public static class EditorDB
        {
            public static IAccount Account = new DAccount();
            public static IPlan Plan = new DPlan();
            public static IGroup Group = new DGroup();
            public static IKeyword Keyword = new DKeyword();
            public static IIdea Idea = new DIdea();
            public static INegativeWord NegativeWord = new DNegativeWord();
        }

        /// <summary>
        /// 报告库的数据访问
        /// </summary>
        public static class EditorReport
        {
            public static IAccountDailyRpt AccountDailyRpt = new DAccountDailyRpt();
            public static Editor.DalInterface.EditorReport.IKeywordRpt KeywordRpt = new Editor.DalSQLite.EditorReport.DKeywordRpt();
            public static IQuerywordRpt QuerywordRpt = new DQuerywordRpt();
            public static IRegionRpt RegionRpt = new DRegionRpt();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.Factory;
using Editor.DalInterface.Basic;
using Editor.DalInterface.EditorDB;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Pro.Common;

namespace Editor.BLL.EditorDB
{
    /// <summary>
    /// 账户业务: the account row of an account's database (its ID is the account id, which is also
    /// the DBKey's Key) and the edits the account panel sends through EditCommand.
    /// </summary>
    public static class BAccount
    {
        #region 唯一区域
        private static IAccount Dal
        {
            get { return DalFactory.EditorDB.Account; }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 按账户ID获取账户, with only aColumns when any are given; null when there is none.
        /// </summary>
        public static MAccount GetByAccountID(DBKey aKey, long aAccountID, params SqlColumn[] aColumns)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            return Dal.GetList<MAccount>(Dal.GetSelectCommand(lConn, new List<SqlWhere> { Dal.GetWhereEqual(ESqlConnectionSign.And, CAccount.ID, aAccountID) }, null, null, aColumns)).FirstOrDefault();
        }
        #endregion

        #region 还原
        /// <summary>
        /// 还原: every row of the account's database changed locally (Tag Update, or Add) gets its Bak
        /// values back through the DAL's restore commands: the account, plans, groups, keywords and
        /// ideas. An added row takes back its Bak tag, Add, and its values as added, so upload still
        /// sends it. The rows are chosen by Tag: the restore commands bind @NeedSync themselves. The
        /// number of rows restored.
        /// </summary>
        public static int Restore(DBKey aKey)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            return Dal.GetRestoreCommand(lConn, Changed(Dal)).ExecuteNonQuery()
                + DalFactory.EditorDB.Plan.GetRestoreCommand(lConn, Changed(DalFactory.EditorDB.Plan)).ExecuteNonQuery()
                + DalFactory.EditorDB.Group.GetRestoreCommand(lConn, Changed(DalFactory.EditorDB.Group)).ExecuteNonQuery()
                + DalFactory.EditorDB.Keyword.GetRestoreBakCommand(lConn, Changed(DalFactory.EditorDB.Keyword)).ExecuteNonQuery()
                + DalFactory.EditorDB.Idea.GetRestoreCommand(lConn, Changed(DalFactory.EditorDB.Idea)).ExecuteNonQuery();
        }

        private static List<SqlWhere> Changed(ITable aDal)
        {
            return new List<SqlWhere> { aDal.GetWhereContain(ESqlConnectionSign.And, "Tag", new List<int> { (int)ETagType.Add, (int)ETagType.Update }) };
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 修改本库账户的列 (the row whose ID is the key's account id; see BEdit.Edit)
        /// </summary>
        private static bool Edit(TaskCommand aTask, DBKey aKey, Action<MAccount> aSet, params string[] aColumns)
        {
            return BEdit.Edit<MAccount>(aTask, aKey, Dal, CAccount.ID, new List<long> { MyConvert.ToLong(aKey.Key) }, a => { aSet(a); a.Tag = BEdit.Changed(a.Tag); }, Dal.SetParameter, aColumns);
        }

        /// <summary>
        /// 预算: the budget and budget type of aModel (the budget dialog fills only these).
        /// </summary>
        public static bool EditBudget(TaskCommand aTask, DBKey aKey, MAccount aModel)
        {
            return Edit(aTask, aKey, a => { a.Budget = aModel.Budget; a.BudgetType = aModel.BudgetType; }, CAccount.Budget, CAccount.BudgetType);
        }

        public static bool EditExcludeIps(TaskCommand aTask, DBKey aKey, string aExcludeIps)
        {
            return Edit(aTask, aKey, a => a.ExcludeIps = aExcludeIps, CAccount.ExcludeIps);
        }

        public static bool EditRegions(TaskCommand aTask, DBKey aKey, string aRegions)
        {
            return Edit(aTask, aKey, a => a.Regions = aRegions, CAccount.Regions);
        }
        #endregion
    }
}

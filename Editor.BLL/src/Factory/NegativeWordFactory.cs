using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.EditorDB;
using Editor.DalInterface.EditorDB;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Pro.Common;

namespace Editor.BLL.Factory
{
    /// <summary>
    /// 否定词工厂: an account's negative words (jw_negativeword: UUID, Word), which the plans' and
    /// groups' Negative/ExactNegative columns list by UUID, and the number of them an account's
    /// level allows.
    /// </summary>
    public static class NegativeWordFactory
    {
        #region 唯一区域
        private static INegativeWord Dal
        {
            get { return DalFactory.EditorDB.NegativeWord; }
        }
        #endregion

        #region 否定词
        /// <summary>
        /// 否定词的UUID: the stored word's, or a new one (the next UUID) under which aWord is added.
        /// </summary>
        public static long GetNegativeUUID(DBKey aKey, string aWord)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            JW_NegativeWord lWord = Find(lConn, CNegativeWord.Word, aWord);
            if (lWord != null)
            {
                return lWord.UUID;
            }
            lWord = new JW_NegativeWord { UUID = Dal.GetMax(lConn, CNegativeWord.UUID) + 1, Word = aWord };
            DbCommand lCmd = Dal.GetInsertCommand(lConn);
            Dal.SetModelParameter(lCmd, lWord);
            lCmd.ExecuteNonQuery();
            return lWord.UUID;
        }

        /// <summary>
        /// 否定词: the word stored under aUuid; null when there is none.
        /// </summary>
        public static string GetNegativeWord(DBKey aKey, long aUuid)
        {
            return Find(DalFactory.DBManager.DBConn.GetConn(aKey), CNegativeWord.UUID, aUuid)?.Word;
        }

        private static JW_NegativeWord Find(DbConnection aConn, string aColumn, object aValue)
        {
            return Dal.GetList<JW_NegativeWord>(Dal.GetSelectCommand(aConn, new List<SqlWhere> { Dal.GetWhereEqual(ESqlConnectionSign.And, aColumn, aValue) }, null, null)).FirstOrDefault();
        }
        #endregion

        #region 数量上限
        /// <summary>
        /// 否定关键词上限 by the account's level: 1: 400, 2: 300, 3 and 4: 200; 200 for any other
        /// level or no account.
        /// </summary>
        public static int GetNegativeCount(DBKey aKey)
        {
            switch (GetUserLevel(aKey))
            {
                case 1: return 400;
                case 2: return 300;
                default: return 200;
            }
        }

        /// <summary>
        /// 精确否定关键词上限 by the account's level: 1: 800, 2: 600, 3: 400, 4: 200; 200 for any other
        /// level or no account.
        /// </summary>
        public static int GetExcatNegativeCount(DBKey aKey)
        {
            switch (GetUserLevel(aKey))
            {
                case 1: return 800;
                case 2: return 600;
                case 3: return 400;
                default: return 200;
            }
        }

        /// <summary>
        /// 账户等级 of the key's account (0 when it has no row)
        /// </summary>
        private static int GetUserLevel(DBKey aKey)
        {
            MAccount lAccount = BAccount.GetByAccountID(aKey, MyConvert.ToLong(aKey.Key), DalFactory.EditorDB.Account.GetColumns(CAccount.UserLevel));
            return lAccount == null ? 0 : lAccount.UserLevel;
        }
        #endregion
    }
}

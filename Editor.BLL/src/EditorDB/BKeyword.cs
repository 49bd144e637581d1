/*
 * Reads the keywords of one account's database, by uuid or by group, and writes the keyword
 * panel's edits. Each Edit* names a setter and its columns. The private Edit passes them to
 * BEdit.Edit, which reads each selected row and applies the setter. It then writes those columns
 * plus Tag, NeedSync and LastModifyTime. Every call takes its connection from the DBKey anew.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.Factory;
using Editor.DalInterface.EditorDB;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.BLL.EditorDB
{
    /// <summary>
    /// 关键词业务: reading a keyword and the edits the keyword panel sends through EditCommand.
    /// </summary>
    public static class BKeyword
    {
        #region 唯一区域
        /// <summary>
        /// Fetched from DalFactory on each access rather than kept in a field.
        /// </summary>
        private static IKeyword Dal
        {
            get { return DalFactory.EditorDB.Keyword; }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 按UUID获取关键词; null when there is none.
        /// </summary>
        public static MKeyword GetByIndex(DBKey aKey, long aUuid)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            // Equality on UUID; FirstOrDefault turns a missing uuid into null rather than an
            // exception.
            return Dal.GetList<MKeyword>(Dal.GetSelectCommand(lConn, new List<SqlWhere> { Dal.GetWhereEqual(ESqlConnectionSign.And, CKeyword.UUID, aUuid) }, null, null)).FirstOrDefault();
        }

        /// <summary>
        /// 按单元获取关键词: the keywords of the groups aGroupUuids.
        /// </summary>
        public static List<MKeyword> GetListByGroup(DBKey aKey, List<long> aGroupUuids)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            // A Contain condition on GroupUUID, so the keywords of all the listed groups come back
            // in one query, with no ordering or column limit.
            return Dal.GetList<MKeyword>(Dal.GetSelectCommand(lConn, new List<SqlWhere> { Dal.GetWhereContain(ESqlConnectionSign.And, CKeyword.GroupUUID, aGroupUuids) }, null, null));
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 修改选中关键词的列 (see BEdit.Edit)
        /// </summary>
        private static bool Edit(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, Action<MKeyword> aSet, params string[] aColumns)
        {
            // Values are bound with Dal.SetParameter, as in BAccount, where BGroup and BIdea use
            // SetModelParameter. The Tag is set after aSet, so an unchanged row becomes Update
            // while an Add or Delete row keeps its tag. The result is false if any uuid has no row
            // or the task is cancelled.
            return BEdit.Edit<MKeyword>(aTask, aKey, Dal, CKeyword.UUID, aSelectedUuid, k => { aSet(k); k.Tag = BEdit.Changed(k.Tag); }, Dal.SetParameter, aColumns);
        }

        public static bool EditMatchType(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, EMatchType aMatchType)
        {
            // Each one-column edit writes only its own column plus those BEdit.Edit adds; the
            // row's other columns are read but not rewritten.
            return Edit(aTask, aKey, aSelectedUuid, k => k.MatchType = aMatchType, CKeyword.MatchType);
        }

        public static bool EditPause(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, EPause aPause)
        {
            return Edit(aTask, aKey, aSelectedUuid, k => k.Pause = aPause, CKeyword.Pause);
        }

        public static bool EditVisitUrl(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aVisitUrl)
        {
            return Edit(aTask, aKey, aSelectedUuid, k => k.VisitUrl = aVisitUrl, CKeyword.VisitUrl);
        }

        public static bool EditMobileVisitUrl(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aMobileVisitUrl)
        {
            return Edit(aTask, aKey, aSelectedUuid, k => k.MobileVisitUrl = aMobileVisitUrl, CKeyword.MobileVisitUrl);
        }

        public static bool EditPrice(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, double aPrice)
        {
            return Edit(aTask, aKey, aSelectedUuid, k => k.Price = aPrice, CKeyword.Price);
        }

        /// <summary>
        /// 关键词: the word and its 字数 (WordLength, which the keyword binder takes as the model
        /// holds it).
        /// </summary>
        public static bool EditWord(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aWord)
        {
            // WordLength counts UTF-16 chars, so "鲜花快递" gives 4. aWord must not be null, as its
            // Length is read inside the setter for each row.
            return Edit(aTask, aKey, aSelectedUuid, k => { k.Word = aWord; k.WordLength = aWord.Length; }, CKeyword.Word, CKeyword.WordLength);
        }

        public static bool EditMatchPrefer(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, EKeywordMatchPrefer aMatchPrefer)
        {
            return Edit(aTask, aKey, aSelectedUuid, k => k.MatchPrefer = aMatchPrefer, CKeyword.MatchPrefer);
        }
        #endregion
    }
}

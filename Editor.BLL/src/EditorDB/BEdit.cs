using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.Factory;
using Editor.DalInterface.Basic;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Pro.Common;

namespace Editor.BLL.EditorDB
{
    /// <summary>
    /// The write behind every Edit* that an EditCommand worker runs: each row is read, given its
    /// new value and marked as changed here (Tag Update where it was unchanged, NeedSync 1,
    /// LastModifyTime now; the Bak columns keep the uploaded values), so that upload finds it and
    /// restore undoes it. Progress is reported per row; a cancelled task stops before its next row.
    /// </summary>
    internal static class BEdit
    {
        /// <summary>
        /// 本地修改标记: an unchanged row becomes Update; an added or deleted row keeps its tag.
        /// </summary>
        internal static ETagType Changed(ETagType aTag)
        {
            return aTag == ETagType.Default ? ETagType.Update : aTag;
        }

        /// <summary>
        /// 逐行修改: the rows whose aKeyColumn equals each of aKeys. True when every row was written;
        /// a key with no row is passed over and makes the result false; a cancel returns false.
        /// </summary>
        internal static bool Edit<T>(TaskCommand aTask, DBKey aKey, ITable aDal, string aKeyColumn, List<long> aKeys, Action<T> aSet, Action<DbCommand, T, string[]> aBind, params string[] aColumns) where T : new()
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            string[] lColumns = aColumns.Concat(new[] { "Tag" }).ToArray();
            bool lResult = true;
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (aTask.IsCancel)
                {
                    return false;
                }
                List<SqlWhere> lWhere = new List<SqlWhere> { aDal.GetWhereEqual(ESqlConnectionSign.And, aKeyColumn, aKeys[i]) };
                T lRow = aDal.GetList<T>(aDal.GetSelectCommand(lConn, lWhere, null, null)).FirstOrDefault();
                if (lRow == null)
                {
                    lResult = false;
                }
                else
                {
                    aSet(lRow);
                    DbCommand lCmd = aDal.GetUpdateCommand(lConn, lWhere, lColumns.Concat(new[] { "NeedSync", "LastModifyTime" }).ToArray());
                    aBind(lCmd, lRow, lColumns);
                    aDal.SetParameter(lCmd, "@NeedSync", 1);
                    aDal.SetParameter(lCmd, "@LastModifyTime", MyTools.CurrentDateTime());
                    lResult &= lCmd.ExecuteNonQuery() > 0;
                }
                aTask.ReportProgress(i + 1, aKeys.Count);
            }
            return lResult;
        }

        /// <summary>
        /// 选中行的否定词: the Negative and ExactNegative columns (JSON lists of negative word
        /// uuids) of the rows aUuids, as pairs.
        /// </summary>
        internal static List<List<long>[]> GetNegatives<T>(DBKey aKey, ITable aDal, List<long> aUuids, Func<T, List<long>[]> aRead) where T : new()
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            List<SqlWhere> lWhere = new List<SqlWhere> { aDal.GetWhereContain(ESqlConnectionSign.And, "UUID", aUuids) };
            return aDal.GetList<T>(aDal.GetSelectCommand(lConn, lWhere, null, null, aDal.GetColumns("Negative", "ExactNegative"))).Select(aRead).ToList();
        }

        /// <summary>
        /// 共同否定词: the words of aNegatives[..][aIndex] that every row holds (none for no rows).
        /// </summary>
        internal static List<long> Same(List<List<long>[]> aNegatives, int aIndex)
        {
            if (aNegatives.Count == 0)
            {
                return new List<long>();
            }
            return aNegatives[0][aIndex].Distinct().Where(w => aNegatives.All(n => n[aIndex].Contains(w))).ToList();
        }

        /// <summary>
        /// 否定词列表: the JSON list of uuids a Negative column holds (empty for "" or bad JSON).
        /// </summary>
        internal static List<long> ToList(string aJson)
        {
            return JsonHelper.Deserialize<List<long>>(aJson) ?? new List<long>();
        }

        /// <summary>
        /// 编辑否定词: Replace gives aReplace; any other edit type removes aDelete from the row's
        /// words and appends the words of aAdd it lacks. The result is the column's JSON.
        /// </summary>
        internal static string EditNegative(NegativeWordModel aModel, string aJson, List<long> aReplace, List<long> aAdd, List<long> aDelete)
        {
            if (aModel.EditType == NegativeWordEditType.Replace)
            {
                return JsonHelper.SerializeObject(aReplace);
            }
            List<long> lWords = ToList(aJson);
            lWords.RemoveAll(aDelete.Contains);
            lWords.AddRange(aAdd.Where(w => !lWords.Contains(w)).Distinct().ToList());
            return JsonHelper.SerializeObject(lWords);
        }
    }
}

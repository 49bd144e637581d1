using System;
using System.Collections.Generic;
using System.Data.Common;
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
    /// 推广单元业务: reading groups and the edits the group panel sends through EditCommand. The
    /// group's own column binder names hidden strings, so values are bound by column name
    /// (SetModelParameter).
    /// </summary>
    public static class BGroup
    {
        #region 唯一区域
        private static IGroup Dal
        {
            get { return DalFactory.EditorDB.Group; }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 按UUID列表获取单元, with only aColumns when any are given.
        /// </summary>
        public static List<MGroup> GetListUnion(DBKey aKey, List<long> aUuids, params SqlColumn[] aColumns)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            return Dal.GetList<MGroup>(Dal.GetSelectUnionCommand(lConn, new List<SqlWhere> { Dal.GetWhereContain(ESqlConnectionSign.And, CGroup.UUID, aUuids) }, null, null, aColumns));
        }

        /// <summary>
        /// 按计划获取单元: the groups of the plans aPlanUuids.
        /// </summary>
        public static List<MGroup> GetListByPlan(DBKey aKey, List<long> aPlanUuids)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            return Dal.GetList<MGroup>(Dal.GetSelectCommand(lConn, new List<SqlWhere> { Dal.GetWhereContain(ESqlConnectionSign.And, CGroup.PlanUUID, aPlanUuids) }, null, null));
        }

        /// <summary>
        /// 共同否定词: the negative and exact negative word uuids that every group of aUuids holds.
        /// </summary>
        public static void GetSameNegativeWord(DBKey aKey, List<long> aUuids, ref List<long> aNegative, ref List<long> aExactNegative)
        {
            List<List<long>[]> lWords = BEdit.GetNegatives<MGroup>(aKey, Dal, aUuids, g => new[] { BEdit.ToList(g.Negative), BEdit.ToList(g.ExactNegative) });
            aNegative = BEdit.Same(lWords, 0);
            aExactNegative = BEdit.Same(lWords, 1);
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 修改选中单元的列 (see BEdit.Edit)
        /// </summary>
        private static bool Edit(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, Action<MGroup> aSet, params string[] aColumns)
        {
            return BEdit.Edit<MGroup>(aTask, aKey, Dal, CGroup.UUID, aSelectedUuid, g => { aSet(g); g.Tag = BEdit.Changed(g.Tag); }, Dal.SetModelParameter, aColumns);
        }

        public static bool EditPrice(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, double aPrice)
        {
            return Edit(aTask, aKey, aSelectedUuid, g => g.Price = aPrice, CGroup.Price);
        }

        public static bool EditName(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aName)
        {
            return Edit(aTask, aKey, aSelectedUuid, g => g.Name = aName, CGroup.Name);
        }

        /// <summary>
        /// 否定词: Replace sets both lists; otherwise each group loses the Delete words and gains the
        /// Add words it lacks.
        /// </summary>
        public static bool EditNegativeWord(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, NegativeWordModel aModel)
        {
            return Edit(aTask, aKey, aSelectedUuid, g =>
            {
                g.Negative = BEdit.EditNegative(aModel, g.Negative, aModel.ReplaceNegative, aModel.CommonNegativeAdd, aModel.CommonNegativeDelete);
                g.ExactNegative = BEdit.EditNegative(aModel, g.ExactNegative, aModel.ReplaceExactNegative, aModel.CommonExactNegativeAdd, aModel.CommonExactNegativeDelete);
            }, CGroup.Negative, CGroup.ExactNegative);
        }

        public static bool EditPause(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, EPause aPause)
        {
            return Edit(aTask, aKey, aSelectedUuid, g => g.Pause = aPause, CGroup.Pause);
        }

        /// <summary>
        /// 分匹配出价比例: the exact, phrase and broad ratios and the match price status of the model.
        /// </summary>
        public static bool EditRatio(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, PriceRatioEditModel aModel)
        {
            return Edit(aTask, aKey, aSelectedUuid, g =>
            {
                g.ExactRatio = aModel.ExactRatio;
                g.PhraseRatio = aModel.PhraseRatio;
                g.BroadRatio = aModel.BroadRatio;
                g.MatchPriceStatus = aModel.MatchPriceStatus;
            }, CGroup.ExactRatio, CGroup.PhraseRatio, CGroup.BroadRatio, CGroup.MatchPriceStatus);
        }

        public static bool EditPcPriceRadio(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, double aPCPriceRatio)
        {
            return Edit(aTask, aKey, aSelectedUuid, g => g.PCPriceRatio = aPCPriceRatio, CGroup.PCPriceRatio);
        }

        public static bool EditPriceRadio(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, double aPriceRatio)
        {
            return Edit(aTask, aKey, aSelectedUuid, g => g.PriceRatio = aPriceRatio, CGroup.PriceRatio);
        }
        #endregion
    }
}

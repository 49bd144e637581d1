/*
 * Builds query pieces tied to the plan table (a NOT LIKE filter, a sort, a grouping and a column
 * list) and binds a JW_Plan row's values to the parameters of a database command. Each builder
 * passes the class's planTableName field to the matching DBasic helper, so callers only name a
 * column. SetParameter fills the named parameters of a command from the entity's SqlGet accessors,
 * one call per column. The returned SqlWhere, SqlSort, SqlGroup and SqlColumn objects are meant to
 * be combined by the caller into a statement, and SetParameter is run on that statement's command
 * before it executes.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// 增加、删除、修改的数据访问层 只需要继承DBasic类
    /// </summary>
    public partial class DPlan : DBasic, IPlan
    {
        /// <summary>
        /// 获得指定列的不包含  的where
        /// </summary>
        /// <param name="aConnectionSign">与其它语句连接符号</param>
        /// <param name="aColumnName">列名</param>
        /// <param name="aValue">条件值</param>
        public SqlWhere GetWhereNotLike(ESqlConnectionSign aConnectionSign, string aColumnName, string aValue)
        {
            
            // Trims the value and wraps it in % wildcards, so the filter drops rows that contain
            // the text anywhere in the column; for example " abc " becomes "%abc%". A null aValue
            // throws here, because Trim is called on it.
            string value = "%" + aValue.Trim()+"%";
            // Hands the wrapped value to the shared builder with the NotLike search sign, so the
            // value is matched as a pattern rather than compared for equality.
            return GetWhere(planTableName, aColumnName, aConnectionSign, ESqlSearchSign.NotLike, value, false, "");
            
        }
        #region 获得表的一些信息
        /// <summary>
        /// 获得排序
        /// </summary>
        /// <param name="aColumnName">列名</param>
        /// <param name="aOrder">排序方式</param>
        public SqlSort GetSort(string aColumnName, ESqlOrder aOrder)
        {
            // Adds the plan table name so the sort is qualified by this table, while the direction
            // comes from aOrder.
            return base.GetSort(planTableName, aColumnName, aOrder);
        }

        /// <summary>
        /// 列出按指定列分组
        /// </summary>
        /// <param name="aColumnName">列名</param>
        public SqlGroup GetGroup(string aColumnName)
        {
            // Ties the grouping to the named column of the plan table.
            return base.GetGroup(planTableName, aColumnName);
        }
        /// <summary>
        /// 获得指定表的指定列
        /// </summary>
        /// <param name="aColumnName">列名</param>
        public SqlColumn[] GetColumns(params string[] aColumnName)
        {

            // No names, or a null array, gives null rather than an empty array, so callers must
            // check for null before using the result.
            if (aColumnName == null || aColumnName.Length == 0)
            {
                return null;
            }
            List<SqlColumn> columns = new List<SqlColumn>();
            // Makes one SqlColumn per name, in the order given; a repeated name gives a repeated
            // column, because nothing removes duplicates.
            foreach (string item in aColumnName)
            {
                columns.Add(GetColumn(planTableName, item));
            }

            // The array has exactly as many entries as names passed in.
            return columns.ToArray();
        }
        #endregion

        /// <summary>
        /// 参数赋，目前只使用以下函数
        /// SqlSetSel
        /// SqlSetIst
        /// SqlSetUpd
        /// SqlSetDel
        /// 参考适用
        /// </summary>
        public void SetParameter(DbCommand aComm, JW_Plan aData)
        {

            // Parameter names match the plan table's column names, and each value comes from the
            // entity's matching SqlGet accessor, so a column added to the table needs a line here
            // as well.
            base.SetParameter(aComm, "UUID", aData.SqlGetUUID());
            base.SetParameter(aComm, "ID", aData.SqlGetID());
            base.SetParameter(aComm, "local_status", aData.SqlGetLocalStatus());
            base.SetParameter(aComm, "online_status", aData.SqlGetOnlineStatus());
            base.SetParameter(aComm, "repeat_status", aData.SqlGetRepeatStatus());
            base.SetParameter(aComm, "conflicts_status", aData.SqlGetConflictsStatus());
            base.SetParameter(aComm, "child_status", aData.SqlGetChildStatus());
            base.SetParameter(aComm, "tag", aData.SqlGetTag());
            // Most columns from here on come in pairs: the plain column takes the current value
            // and the _bak column takes the backup value from its own accessor, so both copies are
            // written by the same command.
            base.SetParameter(aComm, "tag_bak", aData.SqlGetTagBak());
            base.SetParameter(aComm, "name", aData.SqlGetName());
            base.SetParameter(aComm, "name_bak", aData.SqlGetNameBak());
            base.SetParameter(aComm, "pin_yin", aData.SqlGetPinYin());
            base.SetParameter(aComm, "pin_yin_bak", aData.SqlGetPinYinBak());
            base.SetParameter(aComm, "repeat", aData.SqlGetRepeat());
            base.SetParameter(aComm, "repeat_bak", aData.SqlGetRepeatBak());
            base.SetParameter(aComm, "budget", aData.SqlGetBudget());
            base.SetParameter(aComm, "budget_bak", aData.SqlGetBudgetBak());
            base.SetParameter(aComm, "pause", aData.SqlGetPause());
            base.SetParameter(aComm, "pause_bak", aData.SqlGetPauseBak());
            base.SetParameter(aComm, "bid_prefer", aData.SqlGetBidPrefer());
            base.SetParameter(aComm, "bid_prefer_bak", aData.SqlGetBidPreferBak());
            base.SetParameter(aComm, "rmkt_pause", aData.SqlGetRmktPause());
            base.SetParameter(aComm, "rmkt_pause_bak", aData.SqlGetRmktPauseBak());
            base.SetParameter(aComm, "schedule", aData.SqlGetSchedule());
            base.SetParameter(aComm, "schedule_bak", aData.SqlGetScheduleBak());
            base.SetParameter(aComm, "regions", aData.SqlGetRegions());
            base.SetParameter(aComm, "regions_bak", aData.SqlGetRegionsBak());
            base.SetParameter(aComm, "negative", aData.SqlGetNegative());
            base.SetParameter(aComm, "negative_bak", aData.SqlGetNegativeBak());
            base.SetParameter(aComm, "exact_negative", aData.SqlGetExactNegative());
            base.SetParameter(aComm, "exact_negative_bak", aData.SqlGetExactNegativeBak());
            base.SetParameter(aComm, "exclude_ips", aData.SqlGetExcludeIps());
            base.SetParameter(aComm, "exclude_ips_bak", aData.SqlGetExcludeIpsBak());
            base.SetParameter(aComm, "show_prob", aData.SqlGetShowProb());
            base.SetParameter(aComm, "show_prob_bak", aData.SqlGetShowProbBak());
            base.SetParameter(aComm, "device", aData.SqlGetDevice());
            base.SetParameter(aComm, "device_bak", aData.SqlGetDeviceBak());
            base.SetParameter(aComm, "price_ratio", aData.SqlGetPriceRatio());
            base.SetParameter(aComm, "price_ratio_bak", aData.SqlGetPriceRatioBak());
            base.SetParameter(aComm, "pc_price_ratio", aData.SqlGetPCPriceRatio());
            base.SetParameter(aComm, "pc_price_ratio_bak", aData.SqlGetPCPriceRatioBak());
            base.SetParameter(aComm, "rmkt_price_ratio", aData.SqlGetRmktPriceRatio());
            base.SetParameter(aComm, "rmkt_price_ratio_bak", aData.SqlGetRmktPriceRatioBak());
            base.SetParameter(aComm, "is_dynamic_hot_redirect", aData.SqlGetIsDynamicHotRedirect());
            base.SetParameter(aComm, "is_dynamic_hot_redirect_bak", aData.SqlGetIsDynamicHotRedirectBak());
            base.SetParameter(aComm, "is_dynamic_tag_sublink", aData.SqlGetIsDynamicTagSublink());
            base.SetParameter(aComm, "is_dynamic_tag_sublink_bak", aData.SqlGetIsDynamicTagSublinkBak());
            base.SetParameter(aComm, "is_dynamic_creative", aData.SqlGetIsDynamicCreative());
            base.SetParameter(aComm, "is_dynamic_creative_bak", aData.SqlGetIsDynamicCreativeBak());
            base.SetParameter(aComm, "is_dynamic_title", aData.SqlGetIsDynamicTitle());
            base.SetParameter(aComm, "is_dynamic_title_bak", aData.SqlGetIsDynamicTitleBak());
            // The last three columns have no _bak twin, so only a single value is bound for each
            // of them.
            base.SetParameter(aComm, "budget_offline_time", aData.SqlGetBudgetOfflineTime());
            base.SetParameter(aComm, "campaign_type", aData.SqlGetCampaignType());
            base.SetParameter(aComm, "last_update_time", aData.SqlGetLastUpdateTime());
            
        }
    }
}

using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using System.Text;

using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;
using Editor.Domain.EditorDB;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// 单词
    /// </summary>
    public partial class DKeyword : DBasic, IKeyword
    {
        /// <summary>
        /// 设置参数
        /// </summary>    
        /// <param name="aComm">连接命令</param>
        /// <param name="aModel">关联模型</param>
        /// <param name="aColumns">处理的字段</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetParameter(DbCommand aComm, JW_Keyword aModel, params string[] aColumns)
        {
            // Only the named columns get parameters; an empty list leaves the command untouched,
            // and a name with no case here is passed over without any error.
            foreach (var x in aColumns) {
                switch (x) {
                    // Every case reads through the model's SqlGet accessor for that field, so any
                    // conversion to the stored form happens there, not in this method.
                    case JW_Keyword.PropName_UUID: base.SetParameter(aComm, JW_Keyword.PropName_UUID, aModel.SqlGetUUID()); break;
                    case JW_Keyword.PropName_ID: base.SetParameter(aComm, JW_Keyword.PropName_ID, aModel.SqlGetID()); break;
                    case JW_Keyword.PropName_PlanUUID: base.SetParameter(aComm, JW_Keyword.PropName_PlanUUID, aModel.SqlGetPlanUUID()); break;
                    case JW_Keyword.PropName_PlanID: base.SetParameter(aComm, JW_Keyword.PropName_PlanID, aModel.SqlGetPlanID()); break;
                    case JW_Keyword.PropName_GroupUUID: base.SetParameter(aComm, JW_Keyword.PropName_GroupUUID, aModel.SqlGetGroupUUID()); break;
                    case JW_Keyword.PropName_GroupID: base.SetParameter(aComm, JW_Keyword.PropName_GroupID, aModel.SqlGetGroupID()); break;
                    case JW_Keyword.PropName_ConflictsStatus: base.SetParameter(aComm, JW_Keyword.PropName_ConflictsStatus, aModel.SqlGetConflictsStatus()); break;
                    case JW_Keyword.PropName_RepeatStatus: base.SetParameter(aComm, JW_Keyword.PropName_RepeatStatus, aModel.SqlGetRepeatStatus()); break;
                    case JW_Keyword.PropName_OnlineStatus: base.SetParameter(aComm, JW_Keyword.PropName_OnlineStatus, aModel.SqlGetOnlineStatus()); break;
                    case JW_Keyword.PropName_LocalStatus: base.SetParameter(aComm, JW_Keyword.PropName_LocalStatus, aModel.SqlGetLocalStatus()); break;
                    case JW_Keyword.PropName_Tag: base.SetParameter(aComm, JW_Keyword.PropName_Tag, aModel.SqlGetTag()); break;
                    case JW_Keyword.PropName_TagBak: base.SetParameter(aComm, JW_Keyword.PropName_TagBak, aModel.SqlGetTagBak()); break;
                    case JW_Keyword.PropName_Word: base.SetParameter(aComm, JW_Keyword.PropName_Word, aModel.SqlGetWord()); break;
                    case JW_Keyword.PropName_WordBak: base.SetParameter(aComm, JW_Keyword.PropName_WordBak, aModel.SqlGetWordBak()); break;
                    // WordLength and WordLengthBak are copied as the model holds them and are not
                    // worked out here from Word, so the model must keep them in step.
                    case JW_Keyword.PropName_WordLength: base.SetParameter(aComm, JW_Keyword.PropName_WordLength, aModel.SqlGetWordLength()); break;
                    case JW_Keyword.PropName_WordLengthBak: base.SetParameter(aComm, JW_Keyword.PropName_WordLengthBak, aModel.SqlGetWordLengthBak()); break;
                    case JW_Keyword.PropName_PinYin: base.SetParameter(aComm, JW_Keyword.PropName_PinYin, aModel.SqlGetPinYin()); break;
                    case JW_Keyword.PropName_PinYinBak: base.SetParameter(aComm, JW_Keyword.PropName_PinYinBak, aModel.SqlGetPinYinBak()); break;
                    case JW_Keyword.PropName_Price: base.SetParameter(aComm, JW_Keyword.PropName_Price, aModel.SqlGetPrice()); break;
                    case JW_Keyword.PropName_PriceBak: base.SetParameter(aComm, JW_Keyword.PropName_PriceBak, aModel.SqlGetPriceBak()); break;
                    case JW_Keyword.PropName_VisitUrl: base.SetParameter(aComm, JW_Keyword.PropName_VisitUrl, aModel.SqlGetVisitUrl()); break;
                    case JW_Keyword.PropName_VisitUrlBak: base.SetParameter(aComm, JW_Keyword.PropName_VisitUrlBak, aModel.SqlGetVisitUrlBak()); break;
                    case JW_Keyword.PropName_MobileVisitUrl: base.SetParameter(aComm, JW_Keyword.PropName_MobileVisitUrl, aModel.SqlGetMobileVisitUrl()); break;
                    case JW_Keyword.PropName_MobileVisitUrlBak: base.SetParameter(aComm, JW_Keyword.PropName_MobileVisitUrlBak, aModel.SqlGetMobileVisitUrlBak()); break;
                    case JW_Keyword.PropName_MatchType: base.SetParameter(aComm, JW_Keyword.PropName_MatchType, aModel.SqlGetMatchType()); break;
                    case JW_Keyword.PropName_MatchTypeBak: base.SetParameter(aComm, JW_Keyword.PropName_MatchTypeBak, aModel.SqlGetMatchTypeBak()); break;
                    case JW_Keyword.PropName_Repeat: base.SetParameter(aComm, JW_Keyword.PropName_Repeat, aModel.SqlGetRepeat()); break;
                    case JW_Keyword.PropName_RepeatBak: base.SetParameter(aComm, JW_Keyword.PropName_RepeatBak, aModel.SqlGetRepeatBak()); break;
                    case JW_Keyword.PropName_Pause: base.SetParameter(aComm, JW_Keyword.PropName_Pause, aModel.SqlGetPause()); break;
                    case JW_Keyword.PropName_PauseBak: base.SetParameter(aComm, JW_Keyword.PropName_PauseBak, aModel.SqlGetPauseBak()); break;
                    case JW_Keyword.PropName_MatchPrefer: base.SetParameter(aComm, JW_Keyword.PropName_MatchPrefer, aModel.SqlGetMatchPrefer()); break;
                    case JW_Keyword.PropName_MatchPreferBak: base.SetParameter(aComm, JW_Keyword.PropName_MatchPreferBak, aModel.SqlGetMatchPreferBak()); break;
                    case JW_Keyword.PropName_Tabs: base.SetParameter(aComm, JW_Keyword.PropName_Tabs, aModel.SqlGetTabs()); break;
                    case JW_Keyword.PropName_TabsBak: base.SetParameter(aComm, JW_Keyword.PropName_TabsBak, aModel.SqlGetTabsBak()); break;
                    case JW_Keyword.PropName_PCQuality: base.SetParameter(aComm, JW_Keyword.PropName_PCQuality, aModel.SqlGetPCQuality()); break;
                    case JW_Keyword.PropName_PCReliable: base.SetParameter(aComm, JW_Keyword.PropName_PCReliable, aModel.SqlGetPCReliable()); break;
                    case JW_Keyword.PropName_PCReason: base.SetParameter(aComm, JW_Keyword.PropName_PCReason, aModel.SqlGetPCReason()); break;
                    case JW_Keyword.PropName_PCScale: base.SetParameter(aComm, JW_Keyword.PropName_PCScale, aModel.SqlGetPCScale()); break;
                    case JW_Keyword.PropName_MobileQuality: base.SetParameter(aComm, JW_Keyword.PropName_MobileQuality, aModel.SqlGetMobileQuality()); break;
                    case JW_Keyword.PropName_MobileReliable: base.SetParameter(aComm, JW_Keyword.PropName_MobileReliable, aModel.SqlGetMobileReliable()); break;
                    case JW_Keyword.PropName_MobileReason: base.SetParameter(aComm, JW_Keyword.PropName_MobileReason, aModel.SqlGetMobileReason()); break;
                    case JW_Keyword.PropName_MobileScale: base.SetParameter(aComm, JW_Keyword.PropName_MobileScale, aModel.SqlGetMobileScale()); break;
                    case JW_Keyword.PropName_LeftPriceGuide: base.SetParameter(aComm, JW_Keyword.PropName_LeftPriceGuide, aModel.SqlGetLeftPriceGuide()); break;
                    case JW_Keyword.PropName_Left3PriceGuide: base.SetParameter(aComm, JW_Keyword.PropName_Left3PriceGuide, aModel.SqlGetLeft3PriceGuide()); break;
                    case JW_Keyword.PropName_MobilePriceGuide: base.SetParameter(aComm, JW_Keyword.PropName_MobilePriceGuide, aModel.SqlGetMobilePriceGuide()); break;
                    case JW_Keyword.PropName_PCEstimatedClickRate: base.SetParameter(aComm, JW_Keyword.PropName_PCEstimatedClickRate, aModel.SqlGetPCEstimatedClickRate()); break;
                    case JW_Keyword.PropName_PCBusinessRelationship: base.SetParameter(aComm, JW_Keyword.PropName_PCBusinessRelationship, aModel.SqlGetPCBusinessRelationship()); break;
                    case JW_Keyword.PropName_PCLandPageExperience: base.SetParameter(aComm, JW_Keyword.PropName_PCLandPageExperience, aModel.SqlGetPCLandPageExperience()); break;
                    case JW_Keyword.PropName_MobileEstimatedClickRate: base.SetParameter(aComm, JW_Keyword.PropName_MobileEstimatedClickRate, aModel.SqlGetMobileEstimatedClickRate()); break;
                    case JW_Keyword.PropName_MobileBusinessRelationship: base.SetParameter(aComm, JW_Keyword.PropName_MobileBusinessRelationship, aModel.SqlGetMobileBusinessRelationship()); break;
                    case JW_Keyword.PropName_MobileLandPageExperience: base.SetParameter(aComm, JW_Keyword.PropName_MobileLandPageExperience, aModel.SqlGetMobileLandPageExperience()); break;
                    // To add a column, add a case here that pairs the PropName constant with its
                    // SqlGet accessor; a missing case means that field is left out silently.
                    case JW_Keyword.PropName_LastUpdateTime: base.SetParameter(aComm, JW_Keyword.PropName_LastUpdateTime, aModel.SqlGetLastUpdateTime()); break;
                }
            }
        }

        /// <summary>
        /// 与父级重复重复项SQL
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetRepeatValidCommand(DbConnection aConn, long aParentUUID)
        {
            StringBuilder _sqls;
            List<DbParameter> _params;
            SQLiteParameter _param;
            _sqls = new StringBuilder();
            // The first statement reads the rows not yet flagged (LocalStatus not 901631) whose
            // Repeat equals the parent; it runs before the UPDATE, so rows the UPDATE flags in
            // this same command are still returned.
            _sqls.AppendLine("SELECT * FROM " + JW_Keyword.TableName + " WHERE " + JW_Keyword.Columns.ConflictsStatus + "=" + 0 + " AND " + JW_Keyword.Columns.LocalStatus + "!=" + 901631 + " AND " + JW_Keyword.Columns.Repeat + "=@" + JW_Keyword.PropName_Repeat + "; ");
            // A row with ConflictsStatus 0 is flagged 901631 when its Word equals the WordBak of
            // any row under the same parent whose ConflictsStatus is nonzero and whose LocalStatus
            // is not 2. If the subquery finds nothing, no row changes.
            _sqls.AppendLine("UPDATE " + JW_Keyword.TableName + " SET " + JW_Keyword.Columns.LocalStatus + "=" + 901631 + " WHERE " + JW_Keyword.Columns.ConflictsStatus + "=" + 0 + " AND " + JW_Keyword.Columns.Word + " IN" + " (SELECT " + JW_Keyword.Columns.WordBak + " FROM " + JW_Keyword.TableName + " WHERE " + JW_Keyword.Columns.ConflictsStatus + "!=" + 0 + " AND " + JW_Keyword.Columns.LocalStatus + "!=" + 2 + " AND " + JW_Keyword.Columns.Repeat + "=@" + JW_Keyword.PropName_Repeat + "); ");

            // Both statements use the single @Repeat parameter, so one value, the parent's UUID,
            // serves both.
            _params = new List<DbParameter>();
            _param = new SQLiteParameter();
            // The name must match the "@" + PropName_Repeat placeholder written into the SQL text
            // above, or the command fails to bind.
            _param.ParameterName = "@" + JW_Keyword.PropName_Repeat;
            _param.Value = aParentUUID;
            _params.Add(_param);
            return GetCustomCommand(aConn, _sqls.ToString(), _params);
        }

        /// <summary>
        /// 与父级冲突项SQL
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetConflictValidCommand(DbConnection aConn, long aParentUUID)
        {
            // Callers receive null here, so they must check the result before using it as a
            // command.
            return null;
        }

    }
}

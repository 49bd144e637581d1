/*
 * Binds JW_Keyword model values to command parameters chosen by column name, and builds a SQLite
 * command that checks keyword rows against a parent value held in the Repeat column. SetParameter
 * takes its column list from the caller, so one method serves any statement that uses some subset
 * of the keyword columns. Each value comes from the model's SqlGet accessor for that column and is
 * handed to the base class. GetRepeatValidCommand assembles a two-statement script, a SELECT and
 * an UPDATE that share one @Repeat parameter, and passes the text and parameter list to the
 * inherited GetCustomCommand.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using System.Text;

using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.Basic;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.Error;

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
            // Columns are handled in the order given, and an empty array binds nothing. A name
            // that matches no case falls through the switch and is silently ignored, so a
            // misspelled column leaves its parameter unset instead of raising an error. A name
            // listed twice makes base.SetParameter run twice for that column.
            foreach (var x in aColumns) {
                // Each case pairs a CKeyword constant with the accessor of the same name, and the
                // same constant both selects the case and becomes the parameter name. A new column
                // therefore needs a new case here, or callers that list it will get no parameter.
                switch (x) {
                    case CKeyword.UUID: base.SetParameter(aComm, CKeyword.UUID, aModel.SqlGetUUID()); break;
                    case CKeyword.ID: base.SetParameter(aComm, CKeyword.ID, aModel.SqlGetID()); break;
                    case CKeyword.PlanUUID: base.SetParameter(aComm, CKeyword.PlanUUID, aModel.SqlGetPlanUUID()); break;
                    case CKeyword.PlanID: base.SetParameter(aComm, CKeyword.PlanID, aModel.SqlGetPlanID()); break;
                    case CKeyword.GroupUUID: base.SetParameter(aComm, CKeyword.GroupUUID, aModel.SqlGetGroupUUID()); break;
                    case CKeyword.GroupID: base.SetParameter(aComm, CKeyword.GroupID, aModel.SqlGetGroupID()); break;
                    case CKeyword.ConflictsStatus: base.SetParameter(aComm, CKeyword.ConflictsStatus, aModel.SqlGetConflictsStatus()); break;
                    case CKeyword.RepeatStatus: base.SetParameter(aComm, CKeyword.RepeatStatus, aModel.SqlGetRepeatStatus()); break;
                    case CKeyword.OnlineStatus: base.SetParameter(aComm, CKeyword.OnlineStatus, aModel.SqlGetOnlineStatus()); break;
                    case CKeyword.LocalStatus: base.SetParameter(aComm, CKeyword.LocalStatus, aModel.SqlGetLocalStatus()); break;
                    case CKeyword.Tag: base.SetParameter(aComm, CKeyword.Tag, aModel.SqlGetTag()); break;
                    case CKeyword.TagBak: base.SetParameter(aComm, CKeyword.TagBak, aModel.SqlGetTagBak()); break;
                    case CKeyword.Word: base.SetParameter(aComm, CKeyword.Word, aModel.SqlGetWord()); break;
                    case CKeyword.WordBak: base.SetParameter(aComm, CKeyword.WordBak, aModel.SqlGetWordBak()); break;
                    case CKeyword.WordLength: base.SetParameter(aComm, CKeyword.WordLength, aModel.SqlGetWordLength()); break;
                    case CKeyword.WordLengthBak: base.SetParameter(aComm, CKeyword.WordLengthBak, aModel.SqlGetWordLengthBak()); break;
                    case CKeyword.PinYin: base.SetParameter(aComm, CKeyword.PinYin, aModel.SqlGetPinYin()); break;
                    case CKeyword.PinYinBak: base.SetParameter(aComm, CKeyword.PinYinBak, aModel.SqlGetPinYinBak()); break;
                    case CKeyword.Price: base.SetParameter(aComm, CKeyword.Price, aModel.SqlGetPrice()); break;
                    case CKeyword.PriceBak: base.SetParameter(aComm, CKeyword.PriceBak, aModel.SqlGetPriceBak()); break;
                    case CKeyword.VisitUrl: base.SetParameter(aComm, CKeyword.VisitUrl, aModel.SqlGetVisitUrl()); break;
                    case CKeyword.VisitUrlBak: base.SetParameter(aComm, CKeyword.VisitUrlBak, aModel.SqlGetVisitUrlBak()); break;
                    case CKeyword.MobileVisitUrl: base.SetParameter(aComm, CKeyword.MobileVisitUrl, aModel.SqlGetMobileVisitUrl()); break;
                    case CKeyword.MobileVisitUrlBak: base.SetParameter(aComm, CKeyword.MobileVisitUrlBak, aModel.SqlGetMobileVisitUrlBak()); break;
                    case CKeyword.MatchType: base.SetParameter(aComm, CKeyword.MatchType, aModel.SqlGetMatchType()); break;
                    case CKeyword.MatchTypeBak: base.SetParameter(aComm, CKeyword.MatchTypeBak, aModel.SqlGetMatchTypeBak()); break;
                    case CKeyword.Repeat: base.SetParameter(aComm, CKeyword.Repeat, aModel.SqlGetRepeat()); break;
                    case CKeyword.RepeatBak: base.SetParameter(aComm, CKeyword.RepeatBak, aModel.SqlGetRepeatBak()); break;
                    case CKeyword.Pause: base.SetParameter(aComm, CKeyword.Pause, aModel.SqlGetPause()); break;
                    case CKeyword.PauseBak: base.SetParameter(aComm, CKeyword.PauseBak, aModel.SqlGetPauseBak()); break;
                    case CKeyword.MatchPrefer: base.SetParameter(aComm, CKeyword.MatchPrefer, aModel.SqlGetMatchPrefer()); break;
                    case CKeyword.MatchPreferBak: base.SetParameter(aComm, CKeyword.MatchPreferBak, aModel.SqlGetMatchPreferBak()); break;
                    case CKeyword.Tabs: base.SetParameter(aComm, CKeyword.Tabs, aModel.SqlGetTabs()); break;
                    case CKeyword.TabsBak: base.SetParameter(aComm, CKeyword.TabsBak, aModel.SqlGetTabsBak()); break;
                    case CKeyword.PCQuality: base.SetParameter(aComm, CKeyword.PCQuality, aModel.SqlGetPCQuality()); break;
                    case CKeyword.PCReliable: base.SetParameter(aComm, CKeyword.PCReliable, aModel.SqlGetPCReliable()); break;
                    case CKeyword.PCReason: base.SetParameter(aComm, CKeyword.PCReason, aModel.SqlGetPCReason()); break;
                    case CKeyword.PCScale: base.SetParameter(aComm, CKeyword.PCScale, aModel.SqlGetPCScale()); break;
                    case CKeyword.MobileQuality: base.SetParameter(aComm, CKeyword.MobileQuality, aModel.SqlGetMobileQuality()); break;
                    case CKeyword.MobileReliable: base.SetParameter(aComm, CKeyword.MobileReliable, aModel.SqlGetMobileReliable()); break;
                    case CKeyword.MobileReason: base.SetParameter(aComm, CKeyword.MobileReason, aModel.SqlGetMobileReason()); break;
                    case CKeyword.MobileScale: base.SetParameter(aComm, CKeyword.MobileScale, aModel.SqlGetMobileScale()); break;
                    case CKeyword.LeftPriceGuide: base.SetParameter(aComm, CKeyword.LeftPriceGuide, aModel.SqlGetLeftPriceGuide()); break;
                    case CKeyword.Left3PriceGuide: base.SetParameter(aComm, CKeyword.Left3PriceGuide, aModel.SqlGetLeft3PriceGuide()); break;
                    case CKeyword.MobilePriceGuide: base.SetParameter(aComm, CKeyword.MobilePriceGuide, aModel.SqlGetMobilePriceGuide()); break;
                    case CKeyword.PCEstimatedClickRate: base.SetParameter(aComm, CKeyword.PCEstimatedClickRate, aModel.SqlGetPCEstimatedClickRate()); break;
                    case CKeyword.PCBusinessRelationship: base.SetParameter(aComm, CKeyword.PCBusinessRelationship, aModel.SqlGetPCBusinessRelationship()); break;
                    case CKeyword.PCLandPageExperience: base.SetParameter(aComm, CKeyword.PCLandPageExperience, aModel.SqlGetPCLandPageExperience()); break;
                    case CKeyword.MobileEstimatedClickRate: base.SetParameter(aComm, CKeyword.MobileEstimatedClickRate, aModel.SqlGetMobileEstimatedClickRate()); break;
                    case CKeyword.MobileBusinessRelationship: base.SetParameter(aComm, CKeyword.MobileBusinessRelationship, aModel.SqlGetMobileBusinessRelationship()); break;
                    case CKeyword.MobileLandPageExperience: base.SetParameter(aComm, CKeyword.MobileLandPageExperience, aModel.SqlGetMobileLandPageExperience()); break;
                    case CKeyword.LastUpdateTime: base.SetParameter(aComm, CKeyword.LastUpdateTime, aModel.SqlGetLastUpdateTime()); break;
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
            // The script is built with AppendLine, so the two statements are separated by a line
            // break as well as by their trailing semicolons.
            _sqls = new StringBuilder();
            // The first statement returns every row whose ConflictsStatus equals the SUCCESS
            // value, whose LocalStatus is not 901631 and whose Repeat equals the bound parent
            // value. SUCCESS and the numbers are concatenated into the text as literals, and only
            // the parent value goes through a parameter.
            _sqls.AppendLine("SELECT * FROM " + JW_Keyword.TableName + " WHERE " + CKeyword.ConflictsStatus + "=" + EXCEPTION_MESSAGE.SUCCESS + " AND " + CKeyword.LocalStatus + "!=" + 901631 + " AND " + CKeyword.Repeat + "=@" + CKeyword.Repeat + "; ");
            // The second statement sets LocalStatus to 901631, the same value the first query
            // excludes. It targets rows with ConflictsStatus equal to SUCCESS whose Word appears
            // among the WordBak values of rows under the given parent that have a ConflictsStatus
            // other than SUCCESS and a LocalStatus other than 2. The outer WHERE does not filter
            // on Repeat, so matching Word rows under any parent are updated. Example: if a
            // non-SUCCESS row with Repeat 7 has WordBak "abc", then calling with 7 marks every
            // SUCCESS row whose Word is "abc".
            _sqls.AppendLine("UPDATE " + JW_Keyword.TableName + " SET " + CKeyword.LocalStatus + "=" + 901631 + " WHERE " + CKeyword.ConflictsStatus + "=" + EXCEPTION_MESSAGE.SUCCESS + " AND " + CKeyword.Word + " IN" + " (SELECT " + CKeyword.WordBak + " FROM " + JW_Keyword.TableName + " WHERE " + CKeyword.ConflictsStatus + "!=" + EXCEPTION_MESSAGE.SUCCESS + " AND " + CKeyword.LocalStatus + "!=" + 2 + " AND " + CKeyword.Repeat + "=@" + CKeyword.Repeat + "); ");

            // One parameter covers both statements because each refers to @Repeat by the same
            // name.
            _params = new List<DbParameter>();
            _param = new SQLiteParameter();
            _param.ParameterName = "@" + CKeyword.Repeat;
            // The long aParentUUID is the value compared with the Repeat column in the first query
            // and in the subquery.
            _param.Value = aParentUUID;
            _params.Add(_param);
            // Command creation is delegated to the inherited GetCustomCommand, and the returned
            // command carries both statements in a single command text.
            return GetCustomCommand(aConn, _sqls.ToString(), _params);
        }

        /// <summary>
        /// 与父级冲突项SQL
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetConflictValidCommand(DbConnection aConn, long aParentUUID)
        {
            return null;
        }

    }
}

/*
 * Binds the values of a JW_Group record to database command parameters and builds one validation
 * command for the group table. The first SetParameter adds a parameter for every column in a fixed
 * sequence. The overload adds only the columns the caller names. Both look up each parameter name
 * from ResourceHost.StringLookup on every call and read each value from the model's SqlGet
 * accessors. GetRepeatValidCommand assembles a two-line SQL text around JW_Group.TableName, binds
 * a single parent-UUID parameter and passes both to the base class's GetCustomCommand. None of
 * these methods executes a command, so running it afterwards is left to the caller.
 */
using Editor.DalInterface.EditorDB;
using Editor.Domain.EditorDB;
using Editor.DalSQLite.Basic;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// 数据访问实例
    /// </summary>
    public partial class DGroup : DBasic, IGroup
    {
        /// <summary>
        /// 设置通用方法参数列表
        /// </summary>
        /// <param name="aComm">数据库命令</param>
        /// <param name="aData">数据结构</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetParameter(DbCommand aComm, JW_Group aData)
        {
            // Adds forty parameters, one per column, each value taken from the matching SqlGet
            // accessor of aData. Parameters bind by name, so any SQL text used with this command
            // must contain placeholders spelled as these looked-up names. A new column needs a
            // call here and also a matching branch in the overload below, or partial updates
            // cannot set it.
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53274), aData.SqlGetUUID());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53286), aData.SqlGetID());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53294), aData.SqlGetPlanUUID());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53314), aData.SqlGetPlanID());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53330), aData.SqlGetLocalStatus());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53356), aData.SqlGetOnlineStatus());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53384), aData.SqlGetRepeatStatus());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53412), aData.SqlGetConflictsStatus());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53446), aData.SqlGetChildStatus());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53472), aData.SqlGetTag());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53482), aData.SqlGetTagBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53498), aData.SqlGetName());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53510), aData.SqlGetNameBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53528), aData.SqlGetPinYin());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53544), aData.SqlGetPinYinBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53566), aData.SqlGetRepeat());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53582), aData.SqlGetRepeatBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53604), aData.SqlGetPrice());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53618), aData.SqlGetPriceBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53638), aData.SqlGetExactRatio());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53662), aData.SqlGetExactRatioBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53692), aData.SqlGetPhraseRatio());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53718), aData.SqlGetPhraseRatioBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53750), aData.SqlGetBroadRatio());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53774), aData.SqlGetBroadRatioBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53804), aData.SqlGetNegative());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53824), aData.SqlGetNegativeBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53850), aData.SqlGetExactNegative());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53880), aData.SqlGetExactNegativeBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53916), aData.SqlGetPause());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53930), aData.SqlGetPauseBak());
            // LastUpdateTime has no Bak companion, unlike its neighbours such as PauseBak and
            // BidPreferBak. The overload checks its branches in the same sequence as the calls
            // here, so the two methods can be compared column by column.
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53950), aData.SqlGetLastUpdateTime());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(53982), aData.SqlGetBidPrefer());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(54004), aData.SqlGetBidPreferBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(54032), aData.SqlGetPriceRatio());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(54056), aData.SqlGetPriceRatioBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(54086), aData.SqlGetPCPriceRatio());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(54114), aData.SqlGetPCPriceRatioBak());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(54148), aData.SqlGetMatchPriceStatus());
            base.SetParameter(aComm, ResourceHost.StringLookup.GetString(54184), aData.SqlGetMatchPriceStatusBak());
        }

        /// <summary>
        /// 设置指定属性值参数列表
        /// </summary>
        /// <param name="aComm">数据库命令</param>
        /// <param name="aModel">数据结构</param>
        /// <param name="aColumns">属性列</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetParameter(DbCommand aComm, JW_Group aModel, params string[] aColumns)
        {
            // Each requested column goes through the chain of string == tests, which is ordinal
            // and case-sensitive, and only the first matching branch runs. A name that matches no
            // key adds nothing and raises no error. An empty array adds no parameters. Passing
            // null as the params array itself makes this foreach throw a NullReferenceException.
            foreach (var aColumn in aColumns)
            {
                var str = aColumn;
                // Each branch pairs one column key with its own parameter-name lookup and its own
                // accessor. For example, a column equal to the text from key 54226 binds the name
                // from lookup 55178 with the value of aModel.SqlGetUUID(). The key compared and
                // the name bound are therefore separate lookups, and both must be kept in step
                // when a branch is edited.
                if (str == ResourceHost.StringLookup.GetString(54226))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55178), aModel.SqlGetUUID());
                }
                else if (str == ResourceHost.StringLookup.GetString(54238))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55190), aModel.SqlGetID());
                }
                else if (str == ResourceHost.StringLookup.GetString(54246))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55198), aModel.SqlGetPlanUUID());
                }
                else if (str == ResourceHost.StringLookup.GetString(54266))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55218), aModel.SqlGetPlanID());
                }
                else if (str == ResourceHost.StringLookup.GetString(54282))
                {
                    // The five status columns, LocalStatus through ChildStatus, each have a single
                    // branch with no Bak counterpart, so requesting one binds exactly one
                    // parameter.
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55234), aModel.SqlGetLocalStatus());
                }
                else if (str == ResourceHost.StringLookup.GetString(54308))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55260), aModel.SqlGetOnlineStatus());
                }
                else if (str == ResourceHost.StringLookup.GetString(54336))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55288), aModel.SqlGetRepeatStatus());
                }
                else if (str == ResourceHost.StringLookup.GetString(54364))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55316), aModel.SqlGetConflictsStatus());
                }
                else if (str == ResourceHost.StringLookup.GetString(54398))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55350), aModel.SqlGetChildStatus());
                }
                else if (str == ResourceHost.StringLookup.GetString(54424))
                {
                    // From Tag onward most columns come in pairs, a value and its Bak copy, and
                    // each half has its own branch. Requesting Tag therefore does not also bind
                    // TagBak, and a caller that needs both must list both names in aColumns.
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55376), aModel.SqlGetTag());
                }
                else if (str == ResourceHost.StringLookup.GetString(54434))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55386), aModel.SqlGetTagBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54450))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55402), aModel.SqlGetName());
                }
                else if (str == ResourceHost.StringLookup.GetString(54462))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55414), aModel.SqlGetNameBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54480))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55432), aModel.SqlGetPinYin());
                }
                else if (str == ResourceHost.StringLookup.GetString(54496))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55448), aModel.SqlGetPinYinBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54518))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55470), aModel.SqlGetRepeat());
                }
                else if (str == ResourceHost.StringLookup.GetString(54534))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55486), aModel.SqlGetRepeatBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54556))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55508), aModel.SqlGetPrice());
                }
                else if (str == ResourceHost.StringLookup.GetString(54570))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55522), aModel.SqlGetPriceBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54590))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55542), aModel.SqlGetExactRatio());
                }
                else if (str == ResourceHost.StringLookup.GetString(54614))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55566), aModel.SqlGetExactRatioBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54644))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55596), aModel.SqlGetPhraseRatio());
                }
                else if (str == ResourceHost.StringLookup.GetString(54670))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55622), aModel.SqlGetPhraseRatioBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54702))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55654), aModel.SqlGetBroadRatio());
                }
                else if (str == ResourceHost.StringLookup.GetString(54726))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55678), aModel.SqlGetBroadRatioBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54756))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55708), aModel.SqlGetNegative());
                }
                else if (str == ResourceHost.StringLookup.GetString(54776))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55728), aModel.SqlGetNegativeBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54802))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55754), aModel.SqlGetExactNegative());
                }
                else if (str == ResourceHost.StringLookup.GetString(54832))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55784), aModel.SqlGetExactNegativeBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54868))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55820), aModel.SqlGetPause());
                }
                else if (str == ResourceHost.StringLookup.GetString(54882))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55834), aModel.SqlGetPauseBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54902))
                {
                    // LastUpdateTime is checked after PauseBak and before BidPrefer, matching its
                    // position in the full SetParameter above.
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55854), aModel.SqlGetLastUpdateTime());
                }
                else if (str == ResourceHost.StringLookup.GetString(54934))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55886), aModel.SqlGetBidPrefer());
                }
                else if (str == ResourceHost.StringLookup.GetString(54956))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55908), aModel.SqlGetBidPreferBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(54984))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55936), aModel.SqlGetPriceRatio());
                }
                else if (str == ResourceHost.StringLookup.GetString(55008))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55960), aModel.SqlGetPriceRatioBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(55038))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(55990), aModel.SqlGetPCPriceRatio());
                }
                else if (str == ResourceHost.StringLookup.GetString(55066))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(56018), aModel.SqlGetPCPriceRatioBak());
                }
                else if (str == ResourceHost.StringLookup.GetString(55100))
                {
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(56052), aModel.SqlGetMatchPriceStatus());
                }
                else if (str == ResourceHost.StringLookup.GetString(55136))
                {
                    // MatchPriceStatusBak is the last key tested. If a column appears twice in
                    // aColumns, it passes through the whole chain twice, and base.SetParameter is
                    // called twice for it.
                    base.SetParameter(aComm, ResourceHost.StringLookup.GetString(56088), aModel.SqlGetMatchPriceStatusBak());
                }
            }
        }

        /// <summary>
        /// 创建重复校验数据库命令
        /// </summary>
        /// <param name="aConn">数据库连接</param>
        /// <returns>数据库命令</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetRepeatValidCommand(DbConnection aConn, long aParentUUID)
        {
            // The SQL text is assembled from looked-up fragments, JW_Group.TableName and integer
            // literals. string.Concat turns the integers 0, 901411 and 2 into their decimal
            // digits, so they become fixed text inside the SQL rather than bound parameters.
            var strSql = new StringBuilder();
            strSql.AppendLine(string.Concat(ResourceHost.StringLookup.GetString(56130), JW_Group.TableName, ResourceHost.StringLookup.GetString(56150), 0, ResourceHost.StringLookup.GetString(56192), 901411, ResourceHost.StringLookup.GetString(56242)));
            // AppendLine ends each Concat result with a newline, so the two statements stay on
            // separate lines in the final text. This second line names the table twice and reuses
            // the literals 0 and 901411, plus a 2.
            strSql.AppendLine(string.Concat(ResourceHost.StringLookup.GetString(56298), JW_Group.TableName, ResourceHost.StringLookup.GetString(56318), 901411, ResourceHost.StringLookup.GetString(56362), 0, ResourceHost.StringLookup.GetString(56414), JW_Group.TableName, ResourceHost.StringLookup.GetString(56610), 0, ResourceHost.StringLookup.GetString(56646), 2, ResourceHost.StringLookup.GetString(56674)));
            var paras = new List<DbParameter>();
            // Only aParentUUID is sent as a bound parameter. The name looked up for it must match
            // a placeholder somewhere in the fragments above, or the value never reaches the
            // query. The object is created as a SQLiteParameter, which ties the command to the
            // SQLite provider even though the method signature accepts any DbConnection.
            SQLiteParameter aDPara = new SQLiteParameter();
            aDPara.ParameterName = ResourceHost.StringLookup.GetString(56804);
            aDPara.Value = aParentUUID;
            paras.Add(aDPara);
            // The base class's GetCustomCommand receives the connection, the finished text and a
            // parameter list holding one item. The returned command is neither executed nor
            // disposed here, so running and disposing it is left to the caller.
            return base.GetCustomCommand(aConn, strSql.ToString(), paras);
        }

        /// <summary>
        /// 创建冲突校验数据库命令
        /// </summary>
        /// <param name="aConn">数据库连接</param>
        /// <returns>数据库命令</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetConflictValidCommand(DbConnection aConn, long aParentUUID)
        {
            return null;
        }
    }
}

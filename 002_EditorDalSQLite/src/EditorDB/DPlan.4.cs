using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Model;
using System.Runtime.CompilerServices;
using Editor.DalInterface.EditorDB;

namespace Editor.DalSQLite.EditorDB
{
	public partial class DPlan : Editor.DalSQLite.Basic.DBasic, IPlan
	{
		/// <summary>
		/// This binds only the requested plan columns to the command. It hides the base
		/// SetParameter so that callers holding a DPlan get this column switch. Each value is read
		/// through the model's SqlGet accessor for that column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new void SetParameter(DbCommand aComm, JW_Plan aModel, params string[] aColumns)
		{
			// Parameters are bound in the order the columns are given. A duplicate name causes the
			// base SetParameter to run twice for the same parameter name. An empty list binds
			// nothing.
			foreach (string column in aColumns)
			{
				// A column name with no matching case is skipped without error, so a misspelled
				// name leaves its parameter unbound. Each case binds the name made from
				// ParameterPrefix plus the column name, which must match the placeholder that the
				// shared builders put in the SQL.
				switch (column)
				{
					case JW_Plan.StrUUID:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrUUID, aModel.SqlGetUUID());
						break;
					case JW_Plan.StrID:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrID, aModel.SqlGetID());
						break;
					// These two cases use the column names declared on JW_Device, and the matching
					// parameter names are built from those same constants.
					case JW_Device.StrLocalStatus:
						base.SetParameter(aComm, ParameterPrefix + JW_Device.StrLocalStatus, aModel.SqlGetLocalStatus());
						break;
					case JW_Device.StrOnlineStatus:
						base.SetParameter(aComm, ParameterPrefix + JW_Device.StrOnlineStatus, aModel.SqlGetOnlineStatus());
						break;
					case JW_Plan.StrRepeatStatus:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrRepeatStatus, aModel.SqlGetRepeatStatus());
						break;
					case JW_Plan.StrConflictsStatus:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrConflictsStatus, aModel.SqlGetConflictsStatus());
						break;
					case JW_Plan.StrChildStatus:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrChildStatus, aModel.SqlGetChildStatus());
						break;
					case JW_Plan.StrTag:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrTag, aModel.SqlGetTag());
						break;
					case JW_Plan.StrTagBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrTagBak, aModel.SqlGetTagBak());
						break;
					case JW_Plan.StrName:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrName, aModel.SqlGetName());
						break;
					case JW_Plan.StrNameBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrNameBak, aModel.SqlGetNameBak());
						break;
					case JW_Plan.StrPinYin:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrPinYin, aModel.SqlGetPinYin());
						break;
					case JW_Plan.StrPinYinBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrPinYinBak, aModel.SqlGetPinYinBak());
						break;
					case JW_Plan.StrRepeat:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrRepeat, aModel.SqlGetRepeat());
						break;
					case JW_Plan.StrRepeatBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrRepeatBak, aModel.SqlGetRepeatBak());
						break;
					case JW_Plan.StrBudget:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrBudget, aModel.SqlGetBudget());
						break;
					case JW_Plan.StrBudgetBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrBudgetBak, aModel.SqlGetBudgetBak());
						break;
					case JW_Plan.StrPause:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrPause, aModel.SqlGetPause());
						break;
					case JW_Plan.StrPauseBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrPauseBak, aModel.SqlGetPauseBak());
						break;
					case JW_Plan.StrBidPrefer:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrBidPrefer, aModel.SqlGetBidPrefer());
						break;
					case JW_Plan.StrBidPreferBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrBidPreferBak, aModel.SqlGetBidPreferBak());
						break;
					case JW_Plan.StrRmktPause:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrRmktPause, aModel.SqlGetRmktPause());
						break;
					case JW_Plan.StrRmktPauseBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrRmktPauseBak, aModel.SqlGetRmktPauseBak());
						break;
					case JW_Plan.StrSchedule:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrSchedule, aModel.SqlGetSchedule());
						break;
					case JW_Plan.StrScheduleBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrScheduleBak, aModel.SqlGetScheduleBak());
						break;
					case JW_Plan.StrRegions:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrRegions, aModel.SqlGetRegions());
						break;
					case JW_Plan.StrRegionsBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrRegionsBak, aModel.SqlGetRegionsBak());
						break;
					case JW_Plan.StrNegative:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrNegative, aModel.SqlGetNegative());
						break;
					case JW_Plan.StrNegativeBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrNegativeBak, aModel.SqlGetNegativeBak());
						break;
					case JW_Plan.StrExactNegative:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrExactNegative, aModel.SqlGetExactNegative());
						break;
					case JW_Plan.StrExactNegativeBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrExactNegativeBak, aModel.SqlGetExactNegativeBak());
						break;
					case JW_Plan.StrExcludeIps:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrExcludeIps, aModel.SqlGetExcludeIps());
						break;
					case JW_Plan.StrExcludeIpsBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrExcludeIpsBak, aModel.SqlGetExcludeIpsBak());
						break;
					case JW_Plan.StrShowProb:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrShowProb, aModel.SqlGetShowProb());
						break;
					case JW_Plan.StrShowProbBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrShowProbBak, aModel.SqlGetShowProbBak());
						break;
					case JW_Plan.StrDevice:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrDevice, aModel.SqlGetDevice());
						break;
					case JW_Plan.StrDeviceBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrDeviceBak, aModel.SqlGetDeviceBak());
						break;
					case JW_Plan.StrPriceRatio:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrPriceRatio, aModel.SqlGetPriceRatio());
						break;
					case JW_Plan.StrPriceRatioBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrPriceRatioBak, aModel.SqlGetPriceRatioBak());
						break;
					case JW_Plan.StrPCPriceRatio:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrPCPriceRatio, aModel.SqlGetPCPriceRatio());
						break;
					case JW_Plan.StrPCPriceRatioBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrPCPriceRatioBak, aModel.SqlGetPCPriceRatioBak());
						break;
					case JW_Plan.StrRmktPriceRatio:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrRmktPriceRatio, aModel.SqlGetRmktPriceRatio());
						break;
					case JW_Plan.StrRmktPriceRatioBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrRmktPriceRatioBak, aModel.SqlGetRmktPriceRatioBak());
						break;
					case JW_Plan.StrIsDynamicHotRedirect:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrIsDynamicHotRedirect, aModel.SqlGetIsDynamicHotRedirect());
						break;
					case JW_Plan.StrIsDynamicHotRedirectBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrIsDynamicHotRedirectBak, aModel.SqlGetIsDynamicHotRedirectBak());
						break;
					case JW_Plan.StrIsDynamicTagSublink:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrIsDynamicTagSublink, aModel.SqlGetIsDynamicTagSublink());
						break;
					case JW_Plan.StrIsDynamicTagSublinkBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrIsDynamicTagSublinkBak, aModel.SqlGetIsDynamicTagSublinkBak());
						break;
					case JW_Plan.StrIsDynamicCreative:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrIsDynamicCreative, aModel.SqlGetIsDynamicCreative());
						break;
					case JW_Plan.StrIsDynamicCreativeBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrIsDynamicCreativeBak, aModel.SqlGetIsDynamicCreativeBak());
						break;
					case JW_Plan.StrIsDynamicTitle:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrIsDynamicTitle, aModel.SqlGetIsDynamicTitle());
						break;
					case JW_Plan.StrIsDynamicTitleBak:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrIsDynamicTitleBak, aModel.SqlGetIsDynamicTitleBak());
						break;
					case JW_Plan.StrBudgetOfflineTime:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrBudgetOfflineTime, aModel.SqlGetBudgetOfflineTime());
						break;
					case JW_Plan.StrCampaignType:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrCampaignType, aModel.SqlGetCampaignType());
						break;
					case JW_Plan.StrLastUpdateTime:
						base.SetParameter(aComm, ParameterPrefix + JW_Plan.StrLastUpdateTime, aModel.SqlGetLastUpdateTime());
						break;
				}
			}
		}

		/// <summary>
		/// This builds a query that reports whether any plan is a duplicate. It selects a constant,
		/// so the reader only needs to know whether at least one row came back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DbCommand GetRepeatValidCommand(DbConnection aConn)
		{
			StringBuilder sqlBuilder = new StringBuilder();
			// The first branch matches any row already marked with a repeat status above 0. Both
			// branches skip rows whose local status is 901203 or higher. The constants are joined
			// into the SQL text rather than bound as parameters, so this command takes no
			// parameters.
			sqlBuilder.Append(@"SELECT 1 " +
								@"FROM " + JW_Plan.TableName + @" " +
								@"WHERE " + JW_Plan.StrRepeatStatus + @" > " + 0 + @" " +
								@"AND " + JW_Plan.StrLocalStatus + @" < " + 901203 + @" ");

			// The second branch matches a row whose repeat status is still 0 while its name
			// appears on at least two rows whose UUID is 0. UNION drops duplicate rows and LIMIT 1
			// applies to the whole union, so the command returns one row when either branch
			// matches and no rows otherwise.
			sqlBuilder.Append(@"UNION SELECT 1 " +
								@"FROM " + JW_Plan.TableName + @" " +
								@"WHERE " + JW_Plan.StrLocalStatus + @" < " + 901203 + @" " +
								@"AND " + JW_Plan.StrRepeatStatus + @" = " + 0 + @" " +
								@"AND " + JW_Plan.StrName + @" IN (SELECT " + JW_Plan.StrName + @" FROM " + JW_Plan.TableName + @" " +
								@"WHERE " + JW_Plan.StrUUID + @" = " + 0 + @" " +
								@"GROUP BY " + JW_Plan.StrName + @" HAVING COUNT(*) >= " + 2 + @") " +
								@"LIMIT 1");

			// The finished SQL goes to the base class helper unchanged, which ties the command to
			// the given connection.
			return GetCustomCommand(aConn, sqlBuilder.ToString());
		}

		/// <summary>
		/// This returns the command that checks plans under the given parent for conflicts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DbCommand GetConflictValidCommand(DbConnection aConn, long aParentUUID)
		{
			// This always returns null for every parent UUID, so a caller must treat a null
			// command as "nothing to check" and must not execute it.
			return null;
		}

		/// <summary>
		/// This keeps the union select entry point required by the interface. It passes every
		/// argument unchanged to the shared select builder, so grouping and sorting follow that
		/// builder's rules.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DbCommand GetSelectUnionCommand(DbConnection aConn
			, List<SqlWhere> aWhere
			, List<SqlSort> aSorts
			, List<SqlGroup> aGroups
			, params SqlColumn[] aColumns)
		{
			// The where, sort and group lists and the column array are forwarded as given. Any
			// null or empty handling is left to GetSelectCommand.
			return GetSelectCommand(aConn, aWhere, aSorts, aGroups, aColumns);
		}
	}
}

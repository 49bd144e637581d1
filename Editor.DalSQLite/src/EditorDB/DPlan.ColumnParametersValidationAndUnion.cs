/*
 * Binds plan model values to SQL command parameters and builds check and select commands for the
 * plan table. SetParameter walks a caller-chosen list of column names and, for each known column,
 * adds a parameter named ParameterPrefix plus that column, taking its value from the model's
 * matching SqlGet accessor, so the command text must already use those same parameter names.
 * GetRepeatValidCommand builds a fixed SQL probe whose result shows whether any plan row meets a
 * repeat condition. GetSelectUnionCommand passes its filters straight to the select builder, and
 * all commands are created on the connection the caller passes in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Model;
using System.Runtime.CompilerServices;
using Editor.DalInterface.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.Error;

namespace Editor.DalSQLite.EditorDB
{
	public partial class DPlan : Editor.DalSQLite.Basic.DBasic, IPlan
	{
		/// <summary>
		/// Hides the base SetParameter with a plan-specific version that chooses the value by
		/// column name and still adds each parameter through the base overload. Parameters are
		/// added in the order of aColumns. An empty list adds nothing. A name with no matching case
		/// is skipped without error. An explicit null array makes the foreach throw a
		/// NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new void SetParameter(DbCommand aComm, JW_Plan aModel, params string[] aColumns)
		{
			foreach (string column in aColumns)
			{
				// Each case pairs a column constant with its accessor. For example, CPlan.Name
				// produces a parameter named ParameterPrefix + CPlan.Name that holds
				// aModel.SqlGetName(). A new column needs its own case here, or it is silently
				// left unbound.
				switch (column)
				{
					case CPlan.UUID:
						base.SetParameter(aComm, ParameterPrefix + CPlan.UUID, aModel.SqlGetUUID());
						break;
					case CPlan.ID:
						base.SetParameter(aComm, ParameterPrefix + CPlan.ID, aModel.SqlGetID());
						break;
					case CPlan.LocalStatus:
						base.SetParameter(aComm, ParameterPrefix + CPlan.LocalStatus, aModel.SqlGetLocalStatus());
						break;
					case CPlan.OnlineStatus:
						base.SetParameter(aComm, ParameterPrefix + CPlan.OnlineStatus, aModel.SqlGetOnlineStatus());
						break;
					case CPlan.RepeatStatus:
						base.SetParameter(aComm, ParameterPrefix + CPlan.RepeatStatus, aModel.SqlGetRepeatStatus());
						break;
					case CPlan.ConflictsStatus:
						base.SetParameter(aComm, ParameterPrefix + CPlan.ConflictsStatus, aModel.SqlGetConflictsStatus());
						break;
					case CPlan.ChildStatus:
						base.SetParameter(aComm, ParameterPrefix + CPlan.ChildStatus, aModel.SqlGetChildStatus());
						break;
					case CPlan.Tag:
						base.SetParameter(aComm, ParameterPrefix + CPlan.Tag, aModel.SqlGetTag());
						break;
					// Most editable fields come in pairs, a value column and its Bak column. Each
					// column in a pair is bound separately, so the caller must list both names to
					// set both.
					case CPlan.TagBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.TagBak, aModel.SqlGetTagBak());
						break;
					case CPlan.Name:
						base.SetParameter(aComm, ParameterPrefix + CPlan.Name, aModel.SqlGetName());
						break;
					case CPlan.NameBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.NameBak, aModel.SqlGetNameBak());
						break;
					case CPlan.PinYin:
						base.SetParameter(aComm, ParameterPrefix + CPlan.PinYin, aModel.SqlGetPinYin());
						break;
					case CPlan.PinYinBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.PinYinBak, aModel.SqlGetPinYinBak());
						break;
					case CPlan.Repeat:
						base.SetParameter(aComm, ParameterPrefix + CPlan.Repeat, aModel.SqlGetRepeat());
						break;
					case CPlan.RepeatBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.RepeatBak, aModel.SqlGetRepeatBak());
						break;
					case CPlan.Budget:
						base.SetParameter(aComm, ParameterPrefix + CPlan.Budget, aModel.SqlGetBudget());
						break;
					case CPlan.BudgetBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.BudgetBak, aModel.SqlGetBudgetBak());
						break;
					case CPlan.Pause:
						base.SetParameter(aComm, ParameterPrefix + CPlan.Pause, aModel.SqlGetPause());
						break;
					case CPlan.PauseBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.PauseBak, aModel.SqlGetPauseBak());
						break;
					case CPlan.BidPrefer:
						base.SetParameter(aComm, ParameterPrefix + CPlan.BidPrefer, aModel.SqlGetBidPrefer());
						break;
					case CPlan.BidPreferBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.BidPreferBak, aModel.SqlGetBidPreferBak());
						break;
					case CPlan.RmktPause:
						base.SetParameter(aComm, ParameterPrefix + CPlan.RmktPause, aModel.SqlGetRmktPause());
						break;
					case CPlan.RmktPauseBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.RmktPauseBak, aModel.SqlGetRmktPauseBak());
						break;
					case CPlan.Schedule:
						base.SetParameter(aComm, ParameterPrefix + CPlan.Schedule, aModel.SqlGetSchedule());
						break;
					case CPlan.ScheduleBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.ScheduleBak, aModel.SqlGetScheduleBak());
						break;
					case CPlan.Regions:
						base.SetParameter(aComm, ParameterPrefix + CPlan.Regions, aModel.SqlGetRegions());
						break;
					case CPlan.RegionsBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.RegionsBak, aModel.SqlGetRegionsBak());
						break;
					case CPlan.Negative:
						base.SetParameter(aComm, ParameterPrefix + CPlan.Negative, aModel.SqlGetNegative());
						break;
					case CPlan.NegativeBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.NegativeBak, aModel.SqlGetNegativeBak());
						break;
					case CPlan.ExactNegative:
						base.SetParameter(aComm, ParameterPrefix + CPlan.ExactNegative, aModel.SqlGetExactNegative());
						break;
					case CPlan.ExactNegativeBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.ExactNegativeBak, aModel.SqlGetExactNegativeBak());
						break;
					case CPlan.ExcludeIps:
						base.SetParameter(aComm, ParameterPrefix + CPlan.ExcludeIps, aModel.SqlGetExcludeIps());
						break;
					case CPlan.ExcludeIpsBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.ExcludeIpsBak, aModel.SqlGetExcludeIpsBak());
						break;
					case CPlan.ShowProb:
						base.SetParameter(aComm, ParameterPrefix + CPlan.ShowProb, aModel.SqlGetShowProb());
						break;
					case CPlan.ShowProbBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.ShowProbBak, aModel.SqlGetShowProbBak());
						break;
					case CPlan.Device:
						base.SetParameter(aComm, ParameterPrefix + CPlan.Device, aModel.SqlGetDevice());
						break;
					case CPlan.DeviceBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.DeviceBak, aModel.SqlGetDeviceBak());
						break;
					case CPlan.PriceRatio:
						base.SetParameter(aComm, ParameterPrefix + CPlan.PriceRatio, aModel.SqlGetPriceRatio());
						break;
					case CPlan.PriceRatioBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.PriceRatioBak, aModel.SqlGetPriceRatioBak());
						break;
					case CPlan.PCPriceRatio:
						base.SetParameter(aComm, ParameterPrefix + CPlan.PCPriceRatio, aModel.SqlGetPCPriceRatio());
						break;
					case CPlan.PCPriceRatioBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.PCPriceRatioBak, aModel.SqlGetPCPriceRatioBak());
						break;
					case CPlan.RmktPriceRatio:
						base.SetParameter(aComm, ParameterPrefix + CPlan.RmktPriceRatio, aModel.SqlGetRmktPriceRatio());
						break;
					case CPlan.RmktPriceRatioBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.RmktPriceRatioBak, aModel.SqlGetRmktPriceRatioBak());
						break;
					case CPlan.IsDynamicHotRedirect:
						base.SetParameter(aComm, ParameterPrefix + CPlan.IsDynamicHotRedirect, aModel.SqlGetIsDynamicHotRedirect());
						break;
					case CPlan.IsDynamicHotRedirectBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.IsDynamicHotRedirectBak, aModel.SqlGetIsDynamicHotRedirectBak());
						break;
					case CPlan.IsDynamicTagSublink:
						base.SetParameter(aComm, ParameterPrefix + CPlan.IsDynamicTagSublink, aModel.SqlGetIsDynamicTagSublink());
						break;
					case CPlan.IsDynamicTagSublinkBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.IsDynamicTagSublinkBak, aModel.SqlGetIsDynamicTagSublinkBak());
						break;
					case CPlan.IsDynamicCreative:
						base.SetParameter(aComm, ParameterPrefix + CPlan.IsDynamicCreative, aModel.SqlGetIsDynamicCreative());
						break;
					case CPlan.IsDynamicCreativeBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.IsDynamicCreativeBak, aModel.SqlGetIsDynamicCreativeBak());
						break;
					case CPlan.IsDynamicTitle:
						base.SetParameter(aComm, ParameterPrefix + CPlan.IsDynamicTitle, aModel.SqlGetIsDynamicTitle());
						break;
					case CPlan.IsDynamicTitleBak:
						base.SetParameter(aComm, ParameterPrefix + CPlan.IsDynamicTitleBak, aModel.SqlGetIsDynamicTitleBak());
						break;
					// BudgetOfflineTime, CampaignType and LastUpdateTime have no Bak counterpart,
					// so each is bound on its own.
					case CPlan.BudgetOfflineTime:
						base.SetParameter(aComm, ParameterPrefix + CPlan.BudgetOfflineTime, aModel.SqlGetBudgetOfflineTime());
						break;
					case CPlan.CampaignType:
						base.SetParameter(aComm, ParameterPrefix + CPlan.CampaignType, aModel.SqlGetCampaignType());
						break;
					case CPlan.LastUpdateTime:
						base.SetParameter(aComm, ParameterPrefix + CPlan.LastUpdateTime, aModel.SqlGetLastUpdateTime());
						break;
				}
			}
		}

		/// <summary>
		/// Builds one SQL text with two SELECT 1 branches joined by UNION and wraps it in a
		/// command. A caller can treat any returned row as "a repeat condition exists" and an empty
		/// result as "none found". All values are placed in the text as literals, so the command
		/// needs no parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DbCommand GetRepeatValidCommand(DbConnection aConn)
		{
			StringBuilder sqlBuilder = new StringBuilder();
			// First branch: it matches any row whose RepeatStatus is greater than
			// EXCEPTION_MESSAGE.SUCCESS and whose LocalStatus is below 901203.
			sqlBuilder.Append(@"SELECT 1 " +
								@"FROM " + JW_Plan.TableName + @" " +
								@"WHERE " + CPlan.RepeatStatus + @" > " + EXCEPTION_MESSAGE.SUCCESS + @" " +
								@"AND " + CPlan.LocalStatus + @" < " + 901203 + @" ");

			// Second branch: it matches rows whose RepeatStatus equals SUCCESS and whose
			// LocalStatus is below 901203, but only if their Name appears at least twice among
			// rows with UUID equal to 0. For example, two UUID-0 rows both named "A" make every
			// qualifying row named "A" match. In SQLite, the trailing LIMIT 1 applies to the whole
			// compound query. Since both branches return the same constant and UNION removes
			// duplicates, the result has at most one row.
			sqlBuilder.Append(@"UNION SELECT 1 " +
								@"FROM " + JW_Plan.TableName + @" " +
								@"WHERE " + CPlan.LocalStatus + @" < " + 901203 + @" " +
								@"AND " + CPlan.RepeatStatus + @" = " + EXCEPTION_MESSAGE.SUCCESS + @" " +
								@"AND " + CPlan.Name + @" IN (SELECT " + CPlan.Name + @" FROM " + JW_Plan.TableName + @" " +
								@"WHERE " + CPlan.UUID + @" = " + 0 + @" " +
								@"GROUP BY " + CPlan.Name + @" HAVING COUNT(*) >= " + 2 + @") " +
								@"LIMIT 1");

			// The finished text goes to GetCustomCommand, which creates the command on aConn.
			return GetCustomCommand(aConn, sqlBuilder.ToString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DbCommand GetConflictValidCommand(DbConnection aConn, long aParentUUID)
		{
			return null;
		}

		/// <summary>
		/// Despite its name, this adds no UNION clause. It forwards every argument unchanged to
		/// GetSelectCommand, so where, sort, group and column handling are exactly those of the
		/// plain select builder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DbCommand GetSelectUnionCommand(DbConnection aConn
			, List<SqlWhere> aWhere
			, List<SqlSort> aSorts
			, List<SqlGroup> aGroups
			, params SqlColumn[] aColumns)
		{
			return GetSelectCommand(aConn, aWhere, aSorts, aGroups, aColumns);
		}
	}
}

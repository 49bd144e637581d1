using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.Factory;
using Editor.DalInterface.EditorDB;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.Error;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Privonex.baiduapi;
using Privonex.baiduapi.Model;
using Pro.Common;

namespace Editor.BLL.EditorDB
{
    /// <summary>
    /// 推广计划业务: reading plans, the defaults, checks and backups of a plan being added, and the
    /// edits the plan panel sends through EditCommand.
    /// </summary>
    public static class BPlan
    {
        #region 唯一区域
        /// <summary>
        /// 计划名称重复 (the code the plan's repeat check compares LocalStatus with)
        /// </summary>
        private const long RepeatNameCode = 901203;

        private static IPlan Dal
        {
            get { return DalFactory.EditorDB.Plan; }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 按UUID获取计划; null when there is none.
        /// </summary>
        public static MPlan GetByIndex(DBKey aKey, long aUuid)
        {
            return GetList(aKey, new List<long> { aUuid }).FirstOrDefault();
        }

        /// <summary>
        /// 按UUID列表获取计划 (the rows found); every plan of the account without aUuids.
        /// </summary>
        public static List<MPlan> GetList(DBKey aKey, List<long> aUuids = null)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            List<SqlWhere> lWhere = aUuids == null ? null : new List<SqlWhere> { Dal.GetWhereContain(ESqlConnectionSign.And, CPlan.UUID, aUuids) };
            return Dal.GetList<MPlan>(Dal.GetSelectCommand(lConn, lWhere, null, null));
        }

        /// <summary>
        /// 共同否定词: the negative and exact negative word uuids that every plan of aUuids holds.
        /// </summary>
        public static void GetSameNegativeWord(DBKey aKey, List<long> aUuids, ref List<long> aNegative, ref List<long> aExactNegative)
        {
            List<List<long>[]> lWords = BEdit.GetNegatives<MPlan>(aKey, Dal, aUuids, p => new[] { BEdit.ToList(p.Negative), BEdit.ToList(p.ExactNegative) });
            aNegative = BEdit.Same(lWords, 0);
            aExactNegative = BEdit.Same(lWords, 1);
        }
        #endregion

        #region 新增
        /// <summary>
        /// 新增计划的默认值: the next UUID of the account's plans, the Add tag, no local error and the
        /// current time.
        /// </summary>
        public static void SetAddDefault(DBKey aKey, MPlan aModel)
        {
            aModel.UUID = Dal.GetMax(DalFactory.DBManager.DBConn.GetConn(aKey), CPlan.UUID) + 1;
            aModel.Tag = ETagType.Add;
            aModel.LocalStatus = "";
            aModel.LastUpdateTime = MyTools.CurrentDateTime();
        }

        /// <summary>
        /// 新增计划的检查: unless aIgnoreRepeat or the editor's setting turns the repeat check off
        /// (EditorConfig.IgnoreRepeatCheck not 0), a name that another stored plan, or another plan
        /// of aAddList, already has is refused. Empty when the plan passes.
        /// </summary>
        public static List<ValidResult> ToValid(DBKey aKey, MPlan aModel, List<MPlan> aAddList, bool aIgnoreRepeat)
        {
            List<ValidResult> lResult = new List<ValidResult>();
            if (aIgnoreRepeat || EditorConfig.IgnoreRepeatCheck != 0)
            {
                return lResult;
            }
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            List<SqlWhere> lWhere = new List<SqlWhere>
            {
                Dal.GetWhereEqual(ESqlConnectionSign.And, CPlan.Name, aModel.Name),
                Dal.GetWhereNotEqual(ESqlConnectionSign.And, CPlan.UUID, aModel.UUID)
            };
            if (Dal.GetList<MPlan>(Dal.GetSelectCommand(lConn, lWhere, null, null, Dal.GetColumns(CPlan.UUID))).Count > 0
                || (aAddList != null && aAddList.Exists(p => p != aModel && p.Name == aModel.Name)))
            {
                lResult.Add(ErrorManager.GetValidationResult(RepeatNameCode));
            }
            return lResult;
        }

        /// <summary>
        /// 重名个数: a plan being added has no stored plan of its name counted yet (ToValid refuses
        /// one that has).
        /// </summary>
        public static void UpdateRepeat(MPlan aModel)
        {
            aModel.Repeat = 0;
        }

        /// <summary>
        /// 新增计划: writes aModel as the dialog made it (defaults, values and backup set, negative
        /// words as uuids); the new plan's uuid.
        /// </summary>
        public static List<long> Add(DBKey aKey, MPlan aModel)
        {
            DbCommand lCmd = Dal.GetAddCommand(DalFactory.DBManager.DBConn.GetConn(aKey));
            Dal.SetModelParameter(lCmd, aModel);
            lCmd.ExecuteNonQuery();
            return new List<long> { aModel.UUID };
        }

        /// <summary>
        /// 备份: every column that has a Bak column copies its value into it.
        /// </summary>
        public static void UpdateBak(MPlan aModel)
        {
            aModel.TagBak = aModel.Tag;
            aModel.NameBak = aModel.Name;
            aModel.PinYinBak = aModel.PinYin;
            aModel.RepeatBak = aModel.Repeat;
            aModel.BudgetBak = aModel.Budget;
            aModel.PauseBak = aModel.Pause;
            aModel.BidPreferBak = (short)aModel.BidPrefer;
            aModel.RmktPauseBak = aModel.RmktPause;
            aModel.ScheduleBak = aModel.Schedule;
            aModel.RegionsBak = aModel.Regions;
            aModel.NegativeBak = aModel.Negative;
            aModel.ExactNegativeBak = aModel.ExactNegative;
            aModel.ExcludeIpsBak = aModel.ExcludeIps;
            aModel.ShowProbBak = aModel.ShowProb;
            aModel.DeviceBak = aModel.Device;
            aModel.PriceRatioBak = aModel.PriceRatio;
            aModel.PCPriceRatioBak = aModel.PCPriceRatio;
            aModel.RmktPriceRatioBak = aModel.RmktPriceRatio;
            aModel.IsDynamicHotRedirectBak = aModel.IsDynamicHotRedirect;
            aModel.IsDynamicTagSublinkBak = aModel.IsDynamicTagSublink;
            aModel.IsDynamicCreativeBak = aModel.IsDynamicCreative;
            aModel.IsDynamicTitleBak = aModel.IsDynamicTitle;
        }
        #endregion

        #region 上传
        /// <summary>
        /// 上传: sends the plans changed locally (Tag Add or Update) to the platform's API, added and
        /// updated ones apart, in batches of the upload setting's counts. Each plan of a batch the API
        /// accepts is marked uploaded: its Tag goes back to Default, then the DAL's upload command
        /// copies its values into the Bak columns (an added plan takes the id the API gave). A refused
        /// batch stays as it was. The failures of the refused batches (none when all were accepted);
        /// a cancel stops before the next batch.
        /// </summary>
        public static List<ApiResFailure> Upload(TaskCommand aTask, DBKey aKey)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            List<SqlWhere> lWhere = new List<SqlWhere> { Dal.GetWhereContain(ESqlConnectionSign.And, CPlan.Tag, new List<int> { (int)ETagType.Add, (int)ETagType.Update }) };
            List<MPlan> lPlans = Dal.GetList<MPlan>(Dal.GetSelectCommand(lConn, lWhere, null, null));
            CampaignService lService = new CampaignService(new ApiHeader { accountId = MyConvert.ToLong(aKey.Key) });
            List<ApiResFailure> lFailures = new List<ApiResFailure>();
            int lDone = 0;
            foreach (bool lAdd in new[] { true, false })
            {
                List<MPlan> lList = lPlans.Where(p => (p.Tag == ETagType.Add) == lAdd).ToList();
                int lSize = Math.Max(1, lAdd ? OnlineConfig.Upload.PlanAddCount : OnlineConfig.Upload.PlanUpdateCount);
                for (int i = 0; i < lList.Count; i += lSize)
                {
                    if (aTask.IsCancel)
                    {
                        return lFailures;
                    }
                    List<MPlan> lBatch = lList.Skip(i).Take(lSize).ToList();
                    List<CampaignType> lSend = lBatch.Select(p => ToCampaign(aKey, p)).ToList();
                    ApiResult<CampaignType> lResult = lAdd ? lService.addCampaign(lSend) : lService.updateCampaign(lSend);
                    if (lResult.status != ResultStatus.Success)
                    {
                        lFailures.AddRange(lResult.header.failures);
                    }
                    else
                    {
                        for (int j = 0; j < lBatch.Count; j++)
                        {
                            DbCommand lTag = Dal.GetUpdateCommand(lConn, lBatch[j].UUID, CPlan.Tag);
                            Dal.SetParameter(lTag, "@" + CPlan.Tag, (int)ETagType.Default);
                            lTag.ExecuteNonQuery();
                            (lAdd ? Dal.GetUploadAddCommand(lConn, lBatch[j].UUID, lResult.body.data[j].campaignId) : Dal.GetUploadUpdateCommand(lConn, lBatch[j].UUID)).ExecuteNonQuery();
                        }
                    }
                    lDone += lBatch.Count;
                    aTask.ReportProgress(lDone, lPlans.Count);
                }
            }
            return lFailures;
        }

        /// <summary>
        /// The plan as the API takes it: its negative words as words.
        /// </summary>
        private static CampaignType ToCampaign(DBKey aKey, MPlan aPlan)
        {
            return new CampaignType
            {
                campaignId = aPlan.ID,
                campaignName = aPlan.Name,
                budget = aPlan.Budget,
                pause = aPlan.Pause == EPause.pause,
                regionTarget = aPlan.Regions,
                schedule = aPlan.Schedule,
                negativeWords = BEdit.ToList(aPlan.Negative).Select(w => NegativeWordFactory.GetNegativeWord(aKey, w)).ToList(),
                exactNegativeWords = BEdit.ToList(aPlan.ExactNegative).Select(w => NegativeWordFactory.GetNegativeWord(aKey, w)).ToList(),
                excludeIp = aPlan.ExcludeIps,
                showProb = (int)aPlan.ShowProb,
                bidPrefer = (int)aPlan.BidPrefer,
                priceRatio = aPlan.PriceRatio,
                pcPriceRatio = aPlan.PCPriceRatio
            };
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 修改选中计划的列 (see BEdit.Edit)
        /// </summary>
        private static bool Edit(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, Action<MPlan> aSet, params string[] aColumns)
        {
            return BEdit.Edit<MPlan>(aTask, aKey, Dal, CPlan.UUID, aSelectedUuid, p => { aSet(p); p.Tag = BEdit.Changed(p.Tag); }, Dal.SetParameter, aColumns);
        }

        public static bool EditBudget(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, double aBudget)
        {
            return Edit(aTask, aKey, aSelectedUuid, p => p.Budget = aBudget, CPlan.Budget);
        }

        public static bool EditName(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aName)
        {
            return Edit(aTask, aKey, aSelectedUuid, p => p.Name = aName, CPlan.Name);
        }

        /// <summary>
        /// 否定词: Replace sets both lists; otherwise each plan loses the Delete words and gains the
        /// Add words it lacks.
        /// </summary>
        public static bool EditNegativeWord(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, NegativeWordModel aModel)
        {
            return Edit(aTask, aKey, aSelectedUuid, p =>
            {
                p.Negative = BEdit.EditNegative(aModel, p.Negative, aModel.ReplaceNegative, aModel.CommonNegativeAdd, aModel.CommonNegativeDelete);
                p.ExactNegative = BEdit.EditNegative(aModel, p.ExactNegative, aModel.ReplaceExactNegative, aModel.CommonExactNegativeAdd, aModel.CommonExactNegativeDelete);
            }, CPlan.Negative, CPlan.ExactNegative);
        }

        public static bool EditPause(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, EPause aPause)
        {
            return Edit(aTask, aKey, aSelectedUuid, p => p.Pause = aPause, CPlan.Pause);
        }

        public static bool EditShowProb(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, EShowProb aShowProb)
        {
            return Edit(aTask, aKey, aSelectedUuid, p => p.ShowProb = aShowProb, CPlan.ShowProb);
        }

        public static bool EditRegions(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aRegions)
        {
            return Edit(aTask, aKey, aSelectedUuid, p => p.Regions = aRegions, CPlan.Regions);
        }

        public static bool EditExcludeIps(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aExcludeIps)
        {
            return Edit(aTask, aKey, aSelectedUuid, p => p.ExcludeIps = aExcludeIps, CPlan.ExcludeIps);
        }

        public static bool EditSchedule(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aSchedule)
        {
            return Edit(aTask, aKey, aSelectedUuid, p => p.Schedule = aSchedule, CPlan.Schedule);
        }

        public static bool EditPriceRatio(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, double aPriceRatio)
        {
            return Edit(aTask, aKey, aSelectedUuid, p => p.PriceRatio = aPriceRatio, CPlan.PriceRatio);
        }

        public static bool EditPCPriceRatio(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, double aPCPriceRatio)
        {
            return Edit(aTask, aKey, aSelectedUuid, p => p.PCPriceRatio = aPCPriceRatio, CPlan.PCPriceRatio);
        }

        public static bool EditBidPrefer(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, EBidPrefer aBidPrefer)
        {
            return Edit(aTask, aKey, aSelectedUuid, p => p.BidPrefer = aBidPrefer, CPlan.BidPrefer);
        }
        #endregion
    }
}

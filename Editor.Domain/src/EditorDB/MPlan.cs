/*
 * Extends JW_Plan with raw report numbers (clicks, cost, impressions, CPC, CTR) and string display
 * properties whose setters raise NotifyPropertyChanged so a bound view refreshes. SetViewValue is
 * the entry point that rebuilds every display string from the base-class fields and the report
 * numbers, calling SetViewReport and SetViewImageCell first. Copy takes the base fields through
 * base.Copy, then the report numbers and image-cell values, and then rebuilds the display strings;
 * BaseCopy takes only the base fields. Every method catches and logs its own exceptions, so a
 * failure part way through leaves the properties set before it changed and the rest as they were.
 */
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.Error;
using Pro.Common;
using System;
using System.Collections.Generic;
using System.Text;

namespace Editor.Domain.EditorDB
{
    public class MPlan : JW_Plan
    {
        #region 推广报告
        //报告
        long _RClick = 0;
        /// <summary>
        /// Raw report values default to zero; within this class only SetViewReport reads them and
        /// only CopyRpt overwrites them from another plan.
        /// </summary>
        double _RCost = 0;
        long _RImpression = 0;
        double _RCpc = 0;
        double _RCtr = 0;

        public long RClick
        {
            get { return _RClick; }
            set { _RClick = value; }
        }

        public double RCost
        {
            get { return _RCost; }
            set { _RCost = value; }
        }

        public long RImpression
        {
            get { return _RImpression; }
            set { _RImpression = value; }
        }

        public double RCpc
        {
            get { return _RCpc; }
            set { _RCpc = value; }
        }

        /// <summary>
        /// Stored scaled rather than as a percentage: SetViewReport divides it by
        /// MyTools.CtrMultiples and multiplies by 100 to get the shown percentage.
        /// </summary>
        public double RCtr
        {
            get { return _RCtr; }
            set { _RCtr = value; }
        }
        #endregion

        #region 界面呆板元素
        //报告
        string _VRClick;
        /// <summary>
        /// Display copies of the report values; each setter raises NotifyPropertyChanged with a
        /// literal name even when the value is unchanged, so renaming a property without its string
        /// stops the view from refreshing.
        /// </summary>
        public string VRClick
        {
            get { return _VRClick; }
            set
            {
                _VRClick = value;
                NotifyPropertyChanged("VRClick");
            }
        }

        string _VRCost;
        public string VRCost
        {
            get { return _VRCost; }
            set
            {
                _VRCost = value;
                NotifyPropertyChanged("VRCost");
            }
        }

        string _VRImpression;
        public string VRImpression
        {
            get { return _VRImpression; }
            set
            {
                _VRImpression = value;
                NotifyPropertyChanged("VRImpression");
            }
        }

        string _VRCpc;
        public string VRCpc
        {
            get { return _VRCpc; }
            set
            {
                _VRCpc = value;
                NotifyPropertyChanged("VRCpc");
            }
        }

        string _VRCtr;
        public string VRCtr
        {
            get { return _VRCtr; }
            set
            {
                _VRCtr = value;
                NotifyPropertyChanged("VRCtr");
            }
        }

        /// <summary>
        /// 取值转换
        /// </summary>
        private void SetViewReport()
        {
            // Turns the five raw report numbers into display strings; the properties are assigned
            // one by one, so an exception leaves the earlier ones updated and the later ones
            // stale.
            try
            {
                // Clicks and impressions use the default ToString, while cost and CPC use formats
                // from PlanSettings.
                VRClick = RClick.ToString();
                VRCost = RCost.ToString(PlanSettings.VRCostDefaultFormat);
                VRImpression = RImpression.ToString();
                VRCpc = RCpc.ToString(PlanSettings.VRCpcDefaultFormat);
                // A CTR of exactly zero shows the configured default text instead of a formatted
                // zero.
                if (RCtr == 0)
                {
                    VRCtr = PlanSettings.VRCtrDefault;
                }
                else
                {
                    // Worked example: an RCtr equal to half of CtrMultiples gives 0.5 * 100 = 50
                    // percent.
                    double ctr = RCtr / MyTools.CtrMultiples * 100;
                    // A non-zero CTR below 0.01 percent shows the VRCtrBelow text, so a tiny rate
                    // is not displayed as if it were zero.
                    if (ctr < 0.01)
                    {
                        VRCtr = PlanSettings.VRCtrBelow;
                    }
                    else
                    {
                        // Rounds by formatting with VRCtrSubFormat and parsing back to a double,
                        // then caps the result at 100 percent.
                        ctr = MyConvert.ToDouble(ctr.ToString(PlanSettings.VRCtrSubFormat));
                        if (ctr > 100)
                        {
                            ctr = 100;
                        }
                        // Concatenating the double uses its default ToString, so any trailing
                        // zeros the sub-format produced are dropped (12.50 becomes 12.5) before
                        // the sign is appended.
                        VRCtr = ctr + PlanSettings.VRCtrSign;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Copies only the five raw numbers; the VR display strings keep their old text until
        /// SetViewReport runs through SetViewValue, and a null model changes nothing.
        /// </summary>
        public void CopyRpt(MPlan aModel)
        {
            try
            {
                if (aModel != null)
                {
                    RClick = aModel.RClick;
                    RCost = aModel.RCost;
                    RImpression = aModel.RImpression;
                    RCpc = aModel.RCpc;
                    RCtr = aModel.RCtr;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion

        #region 界面呆板元素2

        /// <summary>
        /// Holds newline-separated error messages built by SetViewImageCell for the error image
        /// cell.
        /// </summary>
        string _VErrorImage;
        public string VErrorImage
        {
            get { return _VErrorImage; }
            set
            {
                _VErrorImage = value;
                NotifyPropertyChanged("VErrorImage");
            }
        }

        /// <summary>
        /// Integer form of the base Tag value, set by SetViewImageCell.
        /// </summary>
        int _VTagImage = 0;
        public int VTagImage
        {
            get { return _VTagImage; }
            set
            {
                _VTagImage = value;
                NotifyPropertyChanged("VTagImage");
            }
        }

        /// <summary>
        /// 取值转换
        /// </summary>
        private void SetViewImageCell()
        {
            // Builds the error tip in a fixed order: one line for each entry in the LocalStatus
            // JSON, then the conflict message, then the repeat message.
            try
            {
                StringBuilder sbTip = new StringBuilder(1024);
                // A LocalStatus that deserialises to null or to an empty list adds no lines.
                List<LocalStatusModel> lstLocalStatus = JsonHelper.Deserialize<List<LocalStatusModel>>(LocalStatus);
                if (lstLocalStatus != null && lstLocalStatus.Count > 0)
                {
                    foreach (var item in lstLocalStatus)
                    {
                        string msg = ErrorManager.GetValidationResult(item.ErrorCode).Message;
                        sbTip.AppendLine(msg);
                    }
                }
                // Zero means no conflict, so only a non-zero code is looked up in ErrorManager;
                // the same rule applies to RepeatStatus below.
                if (ConflictsStatus != 0)
                {
                    string msg = ErrorManager.GetValidationResult(ConflictsStatus).Message;
                    sbTip.AppendLine(msg);
                }
                if (RepeatStatus != 0)
                {
                    string msg = ErrorManager.GetValidationResult(RepeatStatus).Message;
                    sbTip.AppendLine(msg);
                }
                // AppendLine leaves a trailing newline after the last message; with no errors the
                // tip is an empty string.
                VErrorImage = sbTip.ToString();
                VTagImage = (int)Tag;
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Copies the already computed image values without recomputing them; inside Copy,
        /// SetViewValue then rebuilds them from this plan's own fields.
        /// </summary>
        public void CopyImageCell(MPlan aModel)
        {
            try
            {
                if (aModel != null)
                {
                    VErrorImage = aModel.VErrorImage;
                    VTagImage = aModel.VTagImage;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion

        #region 界面呆板元素3

        /// <summary>
        /// Selection and local flags only notify the view; no method of this class sets them.
        /// </summary>
        bool _ProSelected = false;
        public bool ProSelected
        {
            get { return _ProSelected; }
            set
            {
                _ProSelected = value;
                NotifyPropertyChanged("ProSelected");
            }
        }

        bool _Localled = false;
        public bool Localled
        {
            get { return _Localled; }
            set
            {
                _Localled = value;
                NotifyPropertyChanged("Localled");
            }
        }

        /// <summary>
        /// SetViewValue sets 0 when OnlineStatus is Plan_Effective and 1 for any other status.
        /// </summary>
        int _VOnlineStatusColor = 0;
        public int VOnlineStatusColor
        {
            get { return _VOnlineStatusColor; }
            set
            {
                _VOnlineStatusColor = value;
                NotifyPropertyChanged("VOnlineStatusColor");
            }
        }

        string _VLastUpdateTime;
        public string VLastUpdateTime
        {
            get { return _VLastUpdateTime; }
            set
            {
                _VLastUpdateTime = value;
                NotifyPropertyChanged("VLastUpdateTime");
            }
        }

        string _VNegativeWord;
        public string VNegativeWord
        {
            get { return _VNegativeWord; }
            set
            {
                _VNegativeWord = value;
                NotifyPropertyChanged("VNegativeWord");
            }
        }

        string _VBudget;
        public string VBudget
        {
            get { return _VBudget; }
            set
            {
                _VBudget = value;
                NotifyPropertyChanged("VBudget");
            }
        }

        string _VExcludeIps;
        public string VExcludeIps
        {
            get { return _VExcludeIps; }
            set
            {
                _VExcludeIps = value;
                NotifyPropertyChanged("VExcludeIps");
            }
        }

        string _VOnlineStatus;
        public string VOnlineStatus
        {
            get { return _VOnlineStatus; }
            set
            {
                _VOnlineStatus = value;
                NotifyPropertyChanged("VOnlineStatus");
            }
        }

        string _VPause;
        public string VPause
        {
            get { return _VPause; }
            set
            {
                _VPause = value;
                NotifyPropertyChanged("VPause");
            }
        }

        string _VShowProb;
        public string VShowProb
        {
            get { return _VShowProb; }
            set
            {
                _VShowProb = value;
                NotifyPropertyChanged("VShowProb");
            }
        }

        string _VRegions;
        public string VRegions
        {
            get { return _VRegions; }
            set
            {
                _VRegions = value;
                NotifyPropertyChanged("VRegions");
            }
        }

        string _VSchedule;
        public string VSchedule
        {
            get { return _VSchedule; }
            set
            {
                _VSchedule = value;
                NotifyPropertyChanged("VSchedule");
            }
        }

        string _VBidPrefer;
        public string VBidPrefer
        {
            get { return _VBidPrefer; }
            set
            {
                _VBidPrefer = value;
                NotifyPropertyChanged("VBidPrefer");
            }
        }


        string _VPriceRatio;
        public string VPriceRatio
        {
            get { return _VPriceRatio; }
            set
            {
                _VPriceRatio = value;
                NotifyPropertyChanged("VPriceRatio");
            }
        }

        string _VPCPriceRatio;
        public string VPCPriceRatio
        {
            get { return _VPCPriceRatio; }
            set
            {
                _VPCPriceRatio = value;
                NotifyPropertyChanged("VPCPriceRatio");
            }
        }

        /// <summary>
        /// 装载界面值
        /// </summary>
        public void SetViewValue()
        {
            // Report strings and the image cell are refreshed first, then each remaining display
            // field in turn; an exception skips every step after it and is only logged.
            try
            {
                SetViewReport();
                SetViewImageCell();

                if (OnlineStatus == EOnlineStatus.Plan_Effective)
                {
                    VOnlineStatusColor = 0;
                }
                else
                {
                    VOnlineStatusColor = 1;
                }

                // The last update time is formatted with DafaultValueConfig.UpdateTimeFormat.
                VLastUpdateTime = LastUpdateTime.ToString(DafaultValueConfig.UpdateTimeFormat);

                // Negative and ExactNegative are JSON arrays of long values, and only their counts
                // are shown; a null result counts as zero.
                List<long> lstWord = JsonHelper.Deserialize<List<long>>(Negative);
                List<long> lstExactWord = JsonHelper.Deserialize<List<long>>(ExactNegative);

                int negativeCount = 0;
                int exactNegativeCount = 0;

                if (lstWord != null) { negativeCount = lstWord.Count; }

                if (lstExactWord != null) { exactNegativeCount = lstExactWord.Count; }

                // Example: 3 phrase negatives and 0 exact ones give "3" + VNegativeWordSeperator +
                // "0"; the default text appears only when both counts are zero.
                if (negativeCount == 0 && exactNegativeCount == 0)
                {
                    VNegativeWord = PlanSettings.VNegativeWordDefault;
                }
                else
                {
                    VNegativeWord = negativeCount + PlanSettings.VNegativeWordSeperator + exactNegativeCount;
                }

                // A budget of zero shows VBudgetDefault instead of the number.
                if (Budget == 0)
                {
                    VBudget = PlanSettings.VBudgetDefault;
                }
                else
                {
                    VBudget = Budget.ToString();
                }

                // A null or empty ExcludeIps shows the default text; otherwise the number of
                // entries in the JSON list is followed by VExcludeIpsSign.
                if (string.IsNullOrEmpty(ExcludeIps))
                {
                    VExcludeIps = PlanSettings.VExcludeIpsDefault;
                }
                else
                {
                    List<string> lstExcludeIps = JsonHelper.Deserialize<List<string>>(ExcludeIps);
                    VExcludeIps = lstExcludeIps.Count + PlanSettings.VExcludeIpsSign;
                }

                // Status, pause and show-probability texts come from the binder data attached to
                // each enum value.
                VOnlineStatus = EnumExtensions.GetAttachBinderData(OnlineStatus);

                VPause = EnumExtensions.GetAttachBinderData(Pause);

                VShowProb = EnumExtensions.GetAttachBinderData(ShowProb);

                // Checked in order: the default key, then the extended key, then an empty value,
                // and any other region list shows as custom.
                if (Regions == PlanSettings.RegionsDefault)
                {
                    VRegions = PlanSettings.VRegionsDefault;
                }
                else if (Regions == PlanSettings.RegionsExtendKey)
                {
                    VRegions = PlanSettings.VRegionsExtend;
                }
                else if (string.IsNullOrEmpty(Regions))
                {
                    VRegions = PlanSettings.VRegionsNone;
                }
                else 
                {
                    VRegions = PlanSettings.VRegionsCustom;
                }

                if (string.IsNullOrEmpty(Schedule))
                {
                    VSchedule = PlanSettings.VScheduleNone;
                }
                else
                {
                    // Preset schedules are recognised by comparing string.GetHashCode with stored
                    // hash constants rather than by comparing the text; any non-empty schedule
                    // that matches none of them shows as custom.
                    int hashCode = Schedule.GetHashCode();
                    if (hashCode == DafaultValueConfig.ScheduleNoneHashCode)
                    {
                        VSchedule = PlanSettings.VScheduleNone;
                    }
                    else if (hashCode == DafaultValueConfig.ScheduleWorkDayHashCode)
                    {
                        VSchedule = PlanSettings.VScheduleWorkDay;
                    }
                    else if (hashCode == DafaultValueConfig.ScheduleWeekendHashCode)
                    {
                        VSchedule = PlanSettings.VScheduleWeekend;
                    }
                    else if (hashCode == DafaultValueConfig.ScheduleAllHashCode)
                    {
                        VSchedule = PlanSettings.VScheduleAll;
                    }
                    else 
                    {
                        VSchedule = PlanSettings.VScheduleCustom;
                    }
                }

                VBidPrefer = EnumExtensions.GetAttachBinderData(BidPrefer);

                // Only the ratio for the preferred device is shown as a number (PriceRatio for PC,
                // PCPriceRatio otherwise); the other ratio gets VRatioDefault.
                if (BidPrefer == EBidPrefer.PC)
                {
                    VPriceRatio = PriceRatio.ToString(PlanSettings.VPriceRatioSignFormat);
                    VPCPriceRatio = PlanSettings.VRatioDefault;
                }
                else 
                {
                    VPCPriceRatio = PCPriceRatio.ToString(PlanSettings.VPriceRatioSignFormat);
                    VPriceRatio = PlanSettings.VRatioDefault;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        #endregion

        #region 复制方法

        /// <summary>
        /// 使用数据类
        /// </summary>
        /// <param name="aModel"></param>
        public void Copy(MPlan aModel)
        {
            // The base fields are copied first so that SetViewValue formats the copied values; a
            // null model leaves this plan unchanged.
            try
            {
                if (aModel != null)
                {
                    base.Copy(aModel);

                    CopyRpt(aModel);
                    CopyImageCell(aModel);
                    SetViewValue();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 只使用基类
        /// </summary>
        /// <param name="aModel"></param>
        public void BaseCopy(MPlan aModel)
        {
            // Copies only the base fields; report numbers and display strings keep their old
            // values until CopyRpt or SetViewValue runs.
            try
            {
                if (aModel != null)
                {
                    base.Copy(aModel);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion
    }
}

/*
 * Extends the JW_Group ad group with three kinds of data: raw report metrics (R*), plan-level
 * values (P*), and display strings (V*) that a grid binds to. Only the V* properties and
 * ProSelected raise NotifyPropertyChanged; raw R* and P* values do not. After raw values change,
 * SetViewValue must run to rebuild the strings. SetViewValue formats the report, plan, error-cell,
 * status, negative-word, match-ratio and price-ratio strings. Copy copies all raw data from
 * another instance and then calls SetViewValue, while BaseCopy copies only the base data. Every
 * method catches and logs its own exceptions, so a failing step leaves the earlier display strings
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Pro.Common;
using Editor.Domain.CommEnum;
using System.ComponentModel;


namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// 广告组 V2
    /// </summary>
    public class MGroup : JW_Group
    {
        #region UI绑定属性

        /// <summary>
        /// Raw report counters have no change notification; the grid only sees them through the V*
        /// strings that SetRptViewValue builds from them.
        /// </summary>
        long rClick = 0;
        /// <summary>
        /// 广告组点击量
        /// </summary>
        public long RClick { get { return rClick; } set { rClick = value; } }

        double rCost = 0;
        /// <summary>
        /// 广告组花费
        /// </summary>
        public double RCost { get { return rCost; } set { rCost = value; } }

        long rImpression = 0;
        /// <summary>
        /// 广告组展现量
        /// </summary>
        public long RImpression { get { return rImpression; } set { rImpression = value; } }

        double rCpc = 0;
        /// <summary>
        /// 广告组平均点击价格
        /// </summary>
        public double RCpc { get { return rCpc; } set { rCpc = value; } }

        double rCtr = 0;
        /// <summary>
        /// 广告组的ctr
        /// </summary>
        public double RCtr { get { return rCtr; } set { rCtr = value; } }

        /// <summary>
        /// Display text for RClick, filled by SetRptViewValue; each V* setter notifies the grid
        /// even when the value is unchanged.
        /// </summary>
        string vRClick;
        /// <summary>
        /// 表格绑定：报表查询时间段-点击量
        /// </summary>
        public string VRClick
        {
            get { return vRClick; }
            set
            {
                vRClick = value;
                NotifyPropertyChanged("VRClick");
            }
        }

        string vRCost;
        /// <summary>
        /// 表格绑定：报表查询时间段-消费
        /// </summary>
        public string VRCost
        {
            get { return vRCost; }
            set
            {
                vRCost = value;
                NotifyPropertyChanged("VRCost");
            }
        }

        string vRImpression;
        /// <summary>
        /// 表格绑定：报表查询时间段-展现量
        /// </summary>
        public string VRImpression
        {
            get { return vRImpression; }
            set
            {
                vRImpression = value;
                NotifyPropertyChanged("VRImpression");
            }
        }

        string vRCpc;
        /// <summary>
        /// 表格绑定：报表查询时间段-平均点击价格
        /// </summary>
        public string VRCpc
        {
            get { return vRCpc; }
            set
            {
                vRCpc = value;
                NotifyPropertyChanged("VRCpc");
            }
        }

        string vRCtr;
        /// <summary>
        /// 表格绑定：报表查询时间段-CTR
        /// </summary>
        public string VRCtr
        {
            get { return vRCtr; }
            set
            {
                vRCtr = value;
                NotifyPropertyChanged("VRCtr");
            }
        }

        /// <summary>
        /// 设置ViewValue
        /// </summary>
        void SetRptViewValue()
        {
            #region 报表
            // When MyTools.JiDiaosh() returns true, all report formatting is skipped and the VR*
            // strings keep whatever they held before.
            if (Pro.Common.MyTools.JiDiaosh())
                return;
            try
            {
                VRClick = RClick.ToString();
                // "F2" gives two decimals in the current culture, e.g. a cost of 3.456 becomes
                // "3.46".
                VRCost = RCost.ToString("F2");
                VRImpression = RImpression.ToString();
                VRCpc = RCpc.ToString("F2");
                // A zero CTR is shown as "0%" directly and skips the scaling and the "<0.01%"
                // branch below.
                if (RCtr == 0)
                {
                    VRCtr = "0%";
                }
                else
                {
                    // RCtr is divided by MyTools.CtrMultiples and then multiplied by 100 to get a
                    // percentage; any result below 0.01 is shown as "<0.01%" instead of a number.
                    double ctr = RCtr / Pro.Common.MyTools.CtrMultiples * 100;
                    if (ctr < 0.01)
                    {
                        VRCtr = "<0.01%";
                    }
                    else
                    {
                        // Round-trips through the "F2" string to round to two decimals, e.g.
                        // 12.3456 → "12.35" → 12.35 → "12.35%". Because the double is concatenated
                        // afterwards, trailing zeros drop, so 12.50 shows as "12.5%".
                        ctr = MyConvert.ToDouble(ctr.ToString("F2"));
                        // Caps the displayed percentage at 100 even when the stored ratio gives
                        // more.
                        if (ctr > 100)
                            ctr = 100;
                        VRCtr = ctr + "%";
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a partly built set of report strings can
                // remain.
                LogHelper.Print.Error(ex);
            }
            #endregion
        }

        /// <summary>
        /// 复制报表
        /// </summary>
        /// <param name="aModel"></param>
        public void CopyRpt(MGroup aModel)
        {
            // Copies only the raw report numbers, not the VR* strings; the display refreshes when
            // SetViewValue runs afterwards, as Copy does. A null source is ignored.
            try
            {
                if (aModel != null)
                {
                    this.RClick = aModel.RClick;
                    this.RCost = aModel.RCost;
                    this.RImpression = aModel.RImpression;
                    this.RCpc = aModel.RCpc;
                    this.RCtr = aModel.RCtr;
                    
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        string pName;
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PName { get { return pName; } set { pName = value; } }

        EPause pPause;
        /// <summary>
        /// 是否暂停投放
        /// </summary>
        public EPause PPause { get { return pPause; } set { pPause = value; } }

        /// <summary>
        /// SetPriceRatio falls back to this plan value when the group's own PriceRatio is -1.
        /// </summary>
        double pPriceRatio;
        /// <summary>
        /// 广告组的价格比例,没有浮动时为-1
        /// </summary>
        public double PPriceRatio { get { return pPriceRatio; } set { pPriceRatio = value; } }

        /// <summary>
        /// SetPCPriceRatio falls back to this plan value when the group's own PCPriceRatio is -1.
        /// </summary>
        double pPCPriceRatio;
        /// <summary>
        /// 广告组的PC价格比例
        /// </summary>
        public double PPCPriceRatio { get { return pPCPriceRatio; } set { pPCPriceRatio = value; } }

        string vPName;
        /// <summary>
        /// 表格绑定：推广计划名称
        /// </summary>
        public string VPName
        {
            get { return vPName; }
            set
            {
                vPName = value;
                NotifyPropertyChanged("VPName");
            }
        }

        string vPPause;
        /// <summary>
        /// 表格绑定：推广计划的状态
        /// </summary>
        public string VPPause
        {
            get { return vPPause; }
            set
            {
                vPPause = value;
                NotifyPropertyChanged("VPPause");
            }
        }

        /// <summary>
        /// 设置ViewValue
        /// </summary>
        void SetPURViewValue()
        {
            #region 计划及单元
            try
            {
                // Normalizes a null plan name to "" so the grid never receives null.
                if (string.IsNullOrEmpty(PName))
                    VPName = "";
                else
                    VPName = PName;

                // The status text is taken from the EPause value through GetAttachBinderData.
                VPPause = PPause.GetAttachBinderData();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            #endregion
        }

        /// <summary>
        /// 复制工共同数据
        /// </summary>
        /// <param name="aModel"></param>
        public void CopyUnion(MGroup aModel)
        {
            // Copies plan-level fields only; VPName and VPPause are rebuilt later by
            // SetPURViewValue. A null source is ignored.
            try
            {
                if (aModel != null)
                {
                    this.PName = aModel.PName;
                    this.PPause = aModel.PPause;
                    this.PPriceRatio = aModel.PPriceRatio;
                    this.PPCPriceRatio = aModel.PPCPriceRatio;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        string vErrorImage;
        /// <summary>
        /// 表格绑定：问题信息
        /// </summary>
        public string VErrorImage
        {
            get { return vErrorImage; }
            set
            {
                vErrorImage = value;
                NotifyPropertyChanged("VErrorImage");
            }
        }

        int vTagImage;
        /// <summary>
        /// 表格绑定：问题信息的标签类型
        /// </summary>
        public int VTagImage
        {
            get { return vTagImage; }
            set
            {
                vTagImage = value;
                NotifyPropertyChanged("VTagImage");
            }
        }

        /// <summary>
        /// 设置ViewValue
        /// </summary>
        void SetImageCell()
        {
            // The error cell is computed only when HandleWrongVisibility is set; otherwise
            // VErrorImage and VTagImage keep their previous or copied values.
            if (Editor.Domain.Config.DafaultValueConfig.HandleWrongVisibility)
            {
                try
                {
                    System.Text.StringBuilder builder = new System.Text.StringBuilder(1024);
                    // LocalStatus holds a JSON list of LocalStatusModel entries. Each entry's
                    // ErrorCode is turned into a message and appended as its own line; a null or
                    // empty list adds nothing.
                    List<Common.LocalStatusModel> ceLocalList = Editor.Domain.Common.JsonHelper.Deserialize<List<Common.LocalStatusModel>>(this.LocalStatus);
                    if (ceLocalList != null && ceLocalList.Count > 0)
                    {
                        foreach (var model in ceLocalList)
                        {
                            string errInfo = Error.ErrorManager.GetValidationResult(model.ErrorCode).Message;
                            builder.AppendLine(errInfo);
                        }
                    }

                    // A ConflictsStatus or RepeatStatus of 0 means no error, so only non-zero
                    // codes add a message.
                    if (this.ConflictsStatus != 0)
                    {
                        string errInfo = Error.ErrorManager.GetValidationResult(this.ConflictsStatus).Message;
                        builder.AppendLine(errInfo);
                    }
                    if (this.RepeatStatus != 0)
                    {
                        string errInfo = Error.ErrorManager.GetValidationResult(this.RepeatStatus).Message;
                        builder.AppendLine(errInfo);
                    }

                    // AppendLine leaves a trailing line break after the last message; with no
                    // errors the result is "".
                    this.VErrorImage = builder.ToString();
                    // The numeric value of Tag selects the tag type the grid shows with the error
                    // text.
                    this.VTagImage = (int)this.Tag;
                }
                catch (Exception ex)
                {
                    LogHelper.Print.Error(ex);
                }
            }
        }

        /// <summary>
        /// 复制图片单元
        /// </summary>
        /// <param name="aModel"></param>
        public void CopyImageCell(MGroup aModel)
        {
            try
            {
                if (aModel != null)
                {
                    // Copies already-computed strings. Copy then calls SetViewValue, whose
                    // SetImageCell overwrites them only when HandleWrongVisibility is set, so
                    // otherwise these copied values are what the grid shows.
                    this.VErrorImage = aModel.VErrorImage;
                    this.VTagImage = aModel.VTagImage;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }


        #endregion

        /// <summary>
        /// Unlike the raw properties, this selection flag notifies the grid when it changes.
        /// </summary>
        bool proSelected;
        /// <summary>
        /// 是否被选择:处理拿[是否系统级冲突]使用
        /// </summary>
        public bool ProSelected { get { return proSelected; } set { proSelected = value; NotifyPropertyChanged("ProSelected"); } }

        /// <summary>
        /// Set by SetViewValue: 0 for Group_Effective and 1 for every other online status.
        /// </summary>
        int vOnlineStatusColor;
        /// <summary>
        /// 表格绑定:状态颜色
        /// </summary>
        public int VOnlineStatusColor
        {
            get
            {
                return vOnlineStatusColor;
            }
            set
            {
                vOnlineStatusColor = value;
                NotifyPropertyChanged("VOnlineStatusColor");
            }
        }

        string vLastUpdateTime;
        /// <summary>
        /// 表格绑定:最后编辑时间
        /// </summary>
        public string VLastUpdateTime
        {
            get { return vLastUpdateTime; }
            set
            {
                vLastUpdateTime = value;
                NotifyPropertyChanged("VLastUpdateTime");
            }
        }

        string vOnlineStatus;
        public string VOnlineStatus
        {
            get
            {
                return vOnlineStatus;
            }
            set
            {
                vOnlineStatus = value;
                NotifyPropertyChanged("VOnlineStatus");
            }
        }
        string vPause;
        public string VPause
        {
            get
            {
                return vPause;
            }
            set
            {
                vPause = value;
                NotifyPropertyChanged("VPause");
            }
        }

        string vAdPlatformOS;
        public string VAdPlatformOS
        {
            get
            {
                return vAdPlatformOS;
            }
            set
            {
                vAdPlatformOS = value;
                NotifyPropertyChanged("VAdPlatformOS");
            }
        }
        string vRatio;
        public string VRatio
        {
            get
            {
                return vRatio;
            }
            set
            {
                vRatio = value;
                NotifyPropertyChanged("VRatio");
            }
        }
        string vPrice;
        public string VPrice
        {
            get
            {
                return vPrice;
            }
            set
            {
                vPrice = value;
                NotifyPropertyChanged("VPrice");
            }
        }
        string vNegativeWord;
        /// <summary>
        /// 表格绑定:否定词详情
        /// </summary>
        public string VNegativeWord
        {
            get
            {
                return vNegativeWord;
            }
            set
            {
                vNegativeWord = value;
                NotifyPropertyChanged("VNegativeWord");
            }
        }
        string vMatchTypeRatio;
        /// <summary>
        /// 表格绑定:匹配方式按钮详情
        /// </summary>
        public string VMatchTypeRatio
        {
            get
            {
                return vMatchTypeRatio;
            }
            set
            {
                vMatchTypeRatio = value;
                NotifyPropertyChanged("VMatchTypeRatio");
            }
        }
        string vPriceRatio;
        /// <summary>
        /// 表格绑定:价格比例详情
        /// </summary>
        public string VPriceRatio
        {
            get
            {
                return vPriceRatio;
            }
            set
            {
                vPriceRatio = value;
                NotifyPropertyChanged("VPriceRatio");
            }
        }

        string vPCPriceRatio;
        /// <summary>
        /// 表格绑定：PC端价格比例详情
        /// </summary>
        public string VPCPriceRatio
        {
            get
            {
                return vPCPriceRatio;
            }
            set
            {
                vPCPriceRatio = value;
                NotifyPropertyChanged("VPCPriceRatio");
            }
        }
        /// <summary>
        /// 设置价格比例
        /// </summary>
        public void SetPriceRatio()
        {
            try
            {
                // A group price ratio is shown only for PC-preferred bidding; other preferences
                // show "N/A". A PriceRatio of -1 uses the plan's PPriceRatio with a percent sign
                // (plan 120 → "120%"). Otherwise the group's own value is shown as "N0" with no
                // percent sign (80 → "80").
                if (BidPrefer == EBidPrefer.PC)
                {
                    if (this.PriceRatio == -1)
                    {
                        VPriceRatio = string.Format("{0}%", PPriceRatio.ToString("N0"));
                    }
                    else
                    {
                        VPriceRatio = PriceRatio.ToString("N0");
                    }
                }
                else
                {
                    VPriceRatio = "N/A";
                }
               
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 设置PC价格比例
        /// </summary>
        public void SetPCPriceRatio()
        {
            try
            {
                // Mirrors SetPriceRatio for Mobile-preferred bidding. A PCPriceRatio of -1 shows
                // the plan's PPCPriceRatio with "%"; any other preference shows "N/A".
                if (BidPrefer == EBidPrefer.Mobile)
                {
                   
                    if (this.PCPriceRatio == -1)
                    {
                        VPCPriceRatio = string.Format("{0}%", PPCPriceRatio.ToString("N0"));
                    }
                    else
                    {
                        VPCPriceRatio = PCPriceRatio.ToString("N0");
                    }
                }
                else
                {
                    VPCPriceRatio = "N/A";
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 设置ViewValue
        /// </summary>
        public void SetViewValue()
        {

            // When LoadSRV is set, no view string is rebuilt at all, including the report and
            // error cells.
            if (Editor.Domain.Config.DafaultValueConfig.LoadSRV)
            {
                return;
            }
            try
            {
                // Report, plan and error-cell strings are built first. Each helper catches its own
                // errors, so a failure in one does not stop the rest.
                SetRptViewValue();
                SetPURViewValue();
                SetImageCell();
                if (OnlineStatus == EOnlineStatus.Group_Effective)
                {
                    this.VOnlineStatusColor = 0;
                }
                else
                {
                    this.VOnlineStatusColor = 1;
                }
                // The timestamp pattern comes from configuration rather than a fixed format.
                this.VLastUpdateTime = LastUpdateTime.ToString(Editor.Domain.Config.DafaultValueConfig.UpdateTimeFormat);

                this.VOnlineStatus = OnlineStatus.GetAttachBinderData();
                this.VPrice = Price.ToString("N2");
                // Negative and ExactNegative hold JSON arrays of ids, and only their counts are
                // shown. A null result from deserialization counts as 0, e.g. 3 and 2 ids give "3
                // 词组 ，2", while 0 and 0 give "".
                List<long> ceNegativeKeys = Editor.Domain.Common.JsonHelper.Deserialize<List<long>>(this.Negative);
                List<long> ceExactNegativeKeys = Editor.Domain.Common.JsonHelper.Deserialize<List<long>>(this.ExactNegative);
                int ceCountNegativeKeys = 0,ceCountExactNegativeKeys=0;
                if(ceNegativeKeys!=null)
                    ceCountNegativeKeys = ceNegativeKeys.Count;
                if(ceExactNegativeKeys !=null)
                    ceCountExactNegativeKeys = ceExactNegativeKeys.Count;
                if (ceCountNegativeKeys ==0&&ceCountExactNegativeKeys==0)
                    VNegativeWord = "";
                else
                    VNegativeWord = ceCountNegativeKeys + " 词组 ，" + ceCountExactNegativeKeys;
                // When all three match ratios are 0 the cell shows "N/A". Otherwise it shows one
                // line each for exact, phrase and broad, in that order, formatted with "N0" (e.g.
                // 50, 30, 20 → "50%\n30%\n20%").
                if (this.BroadRatio == 0 && this.ExactRatio == 0 && this.PhraseRatio == 0)
                {
                    this.VMatchTypeRatio = "N/A";
                }
                else
                {
                    this.VMatchTypeRatio = string.Format("{0}%\n{1}%\n{2}%", ExactRatio.ToString("N0"), PhraseRatio.ToString("N0"), BroadRatio.ToString("N0"));
                }
                this.VPause = Pause.GetAttachBinderData();
                if (this.BroadRatio == 0 && this.ExactRatio == 0 && this.PhraseRatio == 0)
                {
                    this.VRatio = "N/A";
                }
                else
                {
                    // Same order and "N/A" rule as VMatchTypeRatio, but the values use their
                    // default ToString instead of "N0" rounding.
                    this.VRatio = string.Format("{0}%\n{1}%\n{2}%", ExactRatio, PhraseRatio, BroadRatio);
                }

                // Price-ratio strings are built last; they read BidPrefer, the group ratios and
                // the plan's P* ratios.
                SetPriceRatio();
                SetPCPriceRatio();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="aModel"></param>
        public void Copy(MGroup aModel)
        {
            try
            {
                if (aModel != null)
                {
                    // The base data is copied first, then report, plan and error-cell data.
                    // SetViewValue runs last so every display string is rebuilt from the copied
                    // raw values and raises notifications.
                    base.Copy(aModel);
                    this.CopyRpt(aModel);
                    this.CopyUnion(aModel);
                    this.CopyImageCell(aModel);

                    SetViewValue();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        /// <summary>
        /// Copies only the base JW_Group data. No view string is refreshed and the R* and P* values
        /// are left as they were, so callers call SetViewValue if the grid must update.
        /// </summary>
        public void BaseCopy(MGroup aModel)
        {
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
    }
}

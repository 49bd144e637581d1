/*
 * Holds one keyword as the editor's working model: it extends JW_Keyword with report metrics, the
 * names, pause states and price of its group and plan, and string copies of those values for data
 * binding. The numeric and name fields raise no change notification, except PhraseType. The
 * V-prefixed strings do raise it, and they are rebuilt only when SetViewValue runs. SetViewValue
 * calls SetRptViewValue, SetFromUnionViewValue and SetContentView, then fills the online-status,
 * pause, match-type, quality and price strings. The Copy methods pull values from another
 * MKeyword, and Copy ends by calling SetViewValue. Every method catches and logs its own
 * exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Editor.Domain.Command;
using Editor.Domain.CommEnum;
using Editor.Domain.Config;
using Editor.Domain.Common;
using Editor.Domain.Error;
using Pro.Common;
namespace Editor.Domain.EditorDB
{    /*************************交互的数据Model*************************/
    /// <summary>
    ///关键词的业务Model
    /// </summary>
    public class MKeyword:JW_Keyword
    {
        #region "关键词字段"
        /// <summary>
        /// Among the plain data fields, only PhraseType calls NotifyPropertyChanged when set.
        /// </summary>
        private short _phraseType = 0;
        /// <summary>
        /// 词类型
        /// </summary>
        public short PhraseType
        {
            get { return _phraseType; }
            set
            {
                _phraseType = value;
                NotifyPropertyChanged("PhraseType");
            }
        }
        #endregion

        #region "关键词字段对象格式化"
        /// <summary>
        /// None of the R-prefixed report metrics below notifies on set. A bound view sees new
        /// values only after SetViewValue rewrites the matching VR strings.
        /// </summary>
        private double _rAvgPosition = 0;
        /// <summary>
        /// 平均排名
        /// </summary>
        public double RAvgPosition
        {
            get { return _rAvgPosition; }
            set
            {
                _rAvgPosition = value;
            }
        }

        private Int64 _rClick = 0;
        /// <summary>
        /// 点击量
        /// </summary>
        public Int64 RClick
        {
            get { return _rClick; }
            set
            {
                _rClick = value;
            }
        }

        private double _rCost = 0;
        /// <summary>
        /// 消费
        /// </summary>
        public double RCost
        {
            get { return _rCost; }
            set
            {
                _rCost = value;
            }
        }

        private Int64 _rImpression = 0;
        /// <summary>
        /// 展现量
        /// </summary>
        public Int64 RImpression
        {
            get { return _rImpression; }
            set
            {
                _rImpression = value;
            }
        }


        private double _rCpc = 0;
        /// <summary>
        /// 平均点击花费
        /// </summary>
        public double RCpc
        {
            get { return _rCpc; }
            set
            {
                _rCpc = value;
            }
        }

        private double _rCtr = 0;
        /// <summary>
        /// 点击率
        /// </summary>
        public double RCtr
        {
            get { return _rCtr; }
            set
            {
                _rCtr = value;
            }
        }

        #endregion

        #region 关键词字段视图对象

        /// <summary>
        /// The VR strings are filled by SetRptViewValue from the R fields, so a value assigned here
        /// directly is overwritten on the next refresh.
        /// </summary>
        private string _vRClick;
        /// <summary>
        /// 点击量
        /// </summary>
        public string VRClick
        {
            get { return _vRClick; }
            set
            {
                _vRClick = value;
                NotifyPropertyChanged("VRClick");
            }
        }
        
        private string _vRCost;
        /// <summary>
        /// 消费
        /// </summary>
        public string VRCost
        {
            get { return _vRCost; }
            set
            {
                _vRCost = value;
                NotifyPropertyChanged("VRCost");
            }
        }

        private string _vRAvgPosition;
        /// <summary>
        /// 平均排名
        /// </summary>
        public string VRAvgPosition
        {
            get { return _vRAvgPosition; }
            set
            {
                _vRAvgPosition = value;
                NotifyPropertyChanged("VRAvgPosition");
            }
        }

        private string _vRImpression;
        /// <summary>
        /// 展现量
        /// </summary>
        public string VRImpression
        {
            get { return _vRImpression; }
            set
            {
                _vRImpression = value;
                NotifyPropertyChanged("VRImpression");
            }
        }

        private string _vRCpc;
        /// <summary>
        /// 平均点击花费
        /// </summary>
        public string VRCpc
        {
            get { return _vRCpc; }
            set
            {
                _vRCpc = value;
                NotifyPropertyChanged("VRCpc");
            }
        }

        private string _vRCtr;
        /// <summary>
        /// 点击率
        /// </summary>
        public string VRCtr
        {
            get { return _vRCtr; }
            set
            {
                _vRCtr = value;
                NotifyPropertyChanged("VRCtr");
            }
        }

        #endregion

        #region "报告相关字段方法"
        /// <summary>
        /// 设置报告字段相关的视图字符串信息
        /// </summary>
        private void SetRptViewValue()
        {
            // When SelfCheck.IsAuthen is false, the method returns at once and every VR string
            // keeps its earlier value, which is null on a new instance.
            if (!SelfCheck.IsAuthen) return;
            try
            {
                VRClick = RClick.ToString();
                // The "F" format uses the current culture's default number of decimals, typically
                // two, so a cost of 3 shows as "3.00".
                VRCost = RCost.ToString("F");
                VRAvgPosition = RAvgPosition.ToString("F");
                VRImpression = RImpression.ToString();
                VRCpc = RCpc.ToString("F");
                // A zero CTR shows as a bare "0" with no percent sign and skips the scaling
                // division.
                if (RCtr == 0)
                {
                    VRCtr = "0";
                }
                else
                {
                    // RCtr is stored scaled by MyTools.CtrMultiples; dividing by it and
                    // multiplying by 100 gives a percentage. For example, if CtrMultiples were
                    // 10000 and RCtr were 250, ctr would be 2.5, shown as "2.5%".
                    double ctr = RCtr / MyTools.CtrMultiples * 100;

                    // A small positive rate is raised to a floor here, so a scaled ctr of 0.004
                    // shows as "0.01" and carries no percent sign.
                    if (ctr < 0.01)
                    {
                        VRCtr = "0.01";
                    }
                    else
                    {
                        // The value is rounded to two decimals by formatting it with "N2" and
                        // parsing it back, so 3.456 becomes "3.46" and then 3.46.
                        ctr = MyConvert.ToDouble(ctr.ToString("N2"));
                        // The percentage is capped, so a scaled value of 150 is shown as "100%".
                        if (ctr > 100)
                        {
                            ctr = 100;
                        }

                        VRCtr = ctr + "%";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. Properties set before the failure keep their new
                // text, and the ones after it keep their old text.
                LogHelper.Print.Error(ex);
            }
        }
        /// <summary>
        /// Copies only the six report metrics from aModel and ignores a null argument. The VR
        /// strings are not refreshed here, so SetViewValue must run afterwards for the view to
        /// change.
        /// </summary>
        public void CopyRpt(MKeyword aModel)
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
                    RAvgPosition = aModel.RAvgPosition;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion

        #region "计划名称和组名称的字段信息"
        /// <summary>
        /// The group and plan fields below are plain setters with no notification. CopyUnion fills
        /// them from another model, and SetFromUnionViewValue turns the names, pause states and
        /// price into view strings.
        /// </summary>
        private string _gName;
        /// <summary>
        /// 关健字所属的推广组
        /// </summary>
        public string GName
        {
            get { return _gName; }
            set { _gName = value; }
        }

        private EPause _gPause;
        /// <summary>
        /// 关键字推广组暂停状态
        /// </summary>
        public EPause GPause
        {
            get { return _gPause; }
            set { _gPause = value; }
        }

        private string _pName;
        /// <summary>
        /// 计划名称
        /// </summary>
        public string PName
        {
            get { return _pName; }
            set { _pName = value; }
        }

        private EPause _pPause;
        /// <summary>
        /// 计划暂停状态
        /// </summary>
        public EPause PPause
        {
            get { return _pPause; }
            set { _pPause = value; }
        }
  
        /// <summary>
        /// None of the three ratio values is turned into a view string in this class. CopyUnion
        /// only carries them between models.
        /// </summary>
        private double _gbroadRatio;
        /// <summary>
        /// 推广组的关键字数量的百分比
        /// </summary>
        public double GBroadRatio
        {
            get { return _gbroadRatio; }
            set { _gbroadRatio = value; }
        }

        private double _gphraseRatio;
        /// <summary>
        /// 推广组的关键字数量的百分比
        /// </summary>
        public double GPhraseRatio
        {
            get { return _gphraseRatio; }
            set { _gphraseRatio = value; }
        }

        private double _gexactRatio;
        /// <summary>
        /// 推广组的关键字数量的百分比
        /// </summary>
        public double GExactRatio
        {
            get { return _gexactRatio; }
            set { _gexactRatio = value; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        private double _gprice = 0;
        /// <summary>
        /// 所在组的价格
        /// </summary>
        public double GPrice
        {
            get
            {
                // SetViewValue uses this group price as the displayed bid whenever the keyword's
                // own Price is zero.
                return _gprice;
            }
            set
            {
                _gprice = value;
            }
        }

        #endregion

        #region "计划名称和组名称的视图信息"

        private string _vGName;
        /// <summary>
        /// 推广组名称
        /// </summary>
        public string VGName
        {
            get { return _vGName; }
            set
            {
                _vGName = value;
                NotifyPropertyChanged("VGName");
            }    
        }
        
        private string _vgPause;
        /// <summary>
        /// 推广组暂停状态
        /// </summary>
        public string VGPause
        {
            get { return _vgPause; }
            set
            {
                _vgPause = value;
                NotifyPropertyChanged("VGPause");
            }
        }

        private string _vPName;
        /// <summary>
        /// 计划名称
        /// </summary>
        public string VPName
        {
            get { return _vPName; }
            set
            {
                _vPName = value;
                NotifyPropertyChanged("VPName");
            }
        }

        private string _vpPause;
        /// <summary>
        /// 计划暂停状态
        /// </summary>
        public string VPPause
        {
            get { return _vpPause; }
            set
            {
                _vpPause = value;
                NotifyPropertyChanged("VPPause");
            }
        }

        /// <summary>
        /// 所在组价格
        /// </summary>
        private string _vKeyWordPrice;
        /// <summary>
        /// 所在组的价格的可视化
        /// </summary>
        public string VGPrice
        {
            get
            {
                // VGPrice is stored in _vKeyWordPrice and filled by SetFromUnionViewValue.
                return _vKeyWordPrice;
            }
            set
            {
                _vKeyWordPrice = value;
                NotifyPropertyChanged("VGPrice");
            }
        }

        #endregion

        #region "计划名称和组名称的方法信息"
        /// <summary>
        /// 设置计划名称和组名称相关的视图字符串信息
        /// </summary>
        private void SetFromUnionViewValue()
        {
            // Returns before any group or plan string is set when SelfCheck.IsAuthen is false.
            if (!SelfCheck.IsAuthen) return;
            try
            {
                // Both null and empty names display as an empty string, so the bound cell never
                // receives null from this path.
                if (string.IsNullOrEmpty(GName))
                {
                    VGName = "";
                }
                else
                {
                    VGName = GName;
                }

                // The pause enums are shown through their GetAttachBinderData result instead of
                // the raw enum value.
                VGPause = GPause.GetAttachBinderData();
                if (string.IsNullOrEmpty(PName))
                {
                    VPName = "";
                }
                else
                {
                    VPName = PName;
                }

                VPPause = PPause.GetAttachBinderData();
                // The group price uses the default ToString with no currency format, unlike the
                // "C2" bids built in SetViewValue.
                VGPrice = GPrice.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Copies the group and plan names, pause states, the three ratios and the group price from
        /// aModel, and ignores a null argument. The V strings are left for SetViewValue to rebuild.
        /// </summary>
        public void CopyUnion(MKeyword aModel)
        {
            try
            {
                if (aModel != null)
                {
                    GName = aModel.GName;
                    GPause = aModel.GPause;
                    PName = aModel.PName;
                    PPause = aModel.PPause;
                    GBroadRatio = aModel.GBroadRatio;
                    GPhraseRatio = aModel.GPhraseRatio;
                    GExactRatio = aModel.GExactRatio;
                    GPrice = aModel.GPrice;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion

        #region "视图内容与图片显示的字段方法和属性"
        /// <summary>
        /// 指示词或错误状态或其他描述
        /// </summary>
        private string _vErrorImage;
        /// <summary>
        /// 指示词或错误状态或其他描述
        /// </summary>
        public string VErrorImage
        {
            get
            {
                return _vErrorImage;
            }
            set
            {
                _vErrorImage = value;
                NotifyPropertyChanged("VErrorImage");
            }
        }

        private int _vTagImage;
        /// <summary>
        /// 指示词或错误状态或其他描述
        /// </summary>
        public int VTagImage
        {
            get
            {
                return _vTagImage;
            }
            set
            {
                _vTagImage = value;
                NotifyPropertyChanged("VTagImage");
            }
        }

         /// <summary>
        /// 设置视图词内容
        /// </summary>
        private void SetContentView()
        {
            // Also returns early when SelfCheck.IsAuthen is false, leaving VErrorImage and
            // VTagImage as they are.
            if (!SelfCheck.IsAuthen) return;
            try
            {
                // Collects one message line for each local-status, conflict or repeat problem into
                // a single text for the error cell.
                StringBuilder sb = new StringBuilder(1024);
                //本地副本状态
                List<LocalStatusModel> result = JsonHelper.Deserialize<List<LocalStatusModel>>(LocalStatus);
                // A null or empty deserialized list adds no lines, so a keyword with no local
                // status issues falls through to the conflict and repeat checks.
                if (result != null && result.Count > 0)
                {
                    foreach (LocalStatusModel localStatus in result)
                    {
                        // Each stored error code is turned into its message through
                        // ErrorManager.GetValidationResult, and AppendLine puts every message on
                        // its own line.
                        sb.AppendLine(ErrorManager.GetValidationResult(localStatus.ErrorCode).Message);
                    }
                }
                //与Api冲突
                if (ConflictsStatus!=0)
                {
                    sb.AppendLine(ErrorManager.GetValidationResult(ConflictsStatus).Message);
                }
                //重复状态检测
                if (RepeatStatus != 0)
                {
                    sb.AppendLine(ErrorManager.GetValidationResult(RepeatStatus).Message);
                }

                // The text is empty when no status adds a line. Otherwise it ends with a line
                // break, because AppendLine adds one after the last message.
                VErrorImage = sb.ToString();

                // The Tag enum is exposed as its integer value for the tag image binding.
                VTagImage = (int)Tag;
            }
            catch (Exception ex)
            {
                // If deserialization or a lookup throws, the exception lands here before the two
                // assignments, so both properties keep their previous values.
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Copies the two image-cell view values directly, and ignores a null argument. Because
        /// Copy calls SetViewValue afterwards, the copied values remain only when SetContentView
        /// returns early or fails.
        /// </summary>
        public void CopyImageCell(MKeyword aModel)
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

        #region "撤离操作|撤离|其他"

        /// <summary>
        /// ProSelected is not copied by any Copy method, so each instance keeps its own selection.
        /// </summary>
        private bool _proSelected;
        /// <summary>
        ///临时选择项
        /// </summary>
        public bool ProSelected
        {
            get { return _proSelected; }
            set 
            {
                _proSelected = value;
                NotifyPropertyChanged("ProSelected");
            }
        }
        #endregion

        #region  "在线状态|本地状态|失败状态描述字段"
        /// <summary>
        /// 0 marks a keyword whose OnlineStatus is Keyword_Effective, and 1 marks every other
        /// status. SetViewValue sets it.
        /// </summary>
        private int _vOnlineStatusColor = 0;

        public int VOnlineStatusColor
        {
            get
            {
                return _vOnlineStatusColor;
            }
            set
            {
                _vOnlineStatusColor = value;
                NotifyPropertyChanged("VOnlineStatusColor");
            }
        }

        private string _vLastUpdateTime;
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string VLastUpdateTime
        {
            get
            {
                return _vLastUpdateTime;
            }
            set
            {
                _vLastUpdateTime = value;
                NotifyPropertyChanged("VLastUpdateTime");
            }
        }

        private string _vOnlineStatus;
        /// <summary>
        /// 在线状态
        /// </summary>
        public string VOnlineStatus
        {
            get
            {
                return _vOnlineStatus;
            }
            set
            {
                _vOnlineStatus = value;
                NotifyPropertyChanged("VOnlineStatus");
            }
        }

        private string _vPause;
        /// <summary>
        /// 关健字暂停状态
        /// </summary>
        public string VPause
        {
            get { return _vPause; }
            set
            {
                _vPause = value;
                NotifyPropertyChanged("VPause");
            }
        }

        private string _vMatchType;
        /// <summary>
        /// 关健字匹配类型
        /// </summary>
        public string VMatchType
        {
            get { return _vMatchType; }
            set
            {
                _vMatchType = value;
                NotifyPropertyChanged("VMatchType");
            }       
        }

        private string _vPCQuality;
        /// <summary>
        /// 关健词PC质量度
        /// </summary>
        public string VPCQuality
        {
            get { return _vPCQuality; }
            set
            {
                _vPCQuality = value;
                NotifyPropertyChanged("VPCQuality");
            }
        }

        private string _vMobileQuality;
        /// <summary>
        /// 关健词无线质量度
        /// </summary>
        public string VMobileQuality
        {
            get { return _vMobileQuality; }
            set
            {
                _vMobileQuality = value;
                NotifyPropertyChanged("VMobileQuality");
            }
        }

        /// <summary>
        /// 价格
        /// </summary>
        private string _vPrice;
        /// <summary>
        /// 关健词或关键字的出价
        /// </summary>
        public string VPrice
        {
            get { return _vPrice; }
            set
            {
                _vPrice = value;
                NotifyPropertyChanged("VPrice");
            }
        }

        /// <summary>
        /// 价格
        /// </summary>
        private string _vLeftPrice;
        /// <summary>
        /// 关键词或关键字的推荐出价
        /// </summary>
        public string VLeftPrice
        {
            get { return _vLeftPrice; }
            set
            {
                _vLeftPrice = value;
                NotifyPropertyChanged("VLeftPrice");
            }
        }

        private string _vMobilePriceGuide;
        /// <summary>
        /// 关键词或关键字的无线出价
        /// </summary>
        public string VMobilePriceGuide
        {
             get { return _vMobilePriceGuide; }
             set
             {
                 _vMobilePriceGuide = value;
                 NotifyPropertyChanged("VMobilePriceGuide");
             }
        }

        #endregion

        #region "模型数据的对象复制方法"
        /// <summary>
        /// 设置视图内容的展示
        /// </summary>
        public void SetViewValue()
        {
            // When SelfCheck.IsAuthen is false, nothing is refreshed. The three helpers check the
            // same flag again on their own.
            if (!SelfCheck.IsAuthen) return;
            try
            {
                // Each helper catches its own exceptions, so a failure in report formatting does
                // not stop the group, plan and content strings from being refreshed.
                SetRptViewValue();
                SetFromUnionViewValue();
                SetContentView();

                if (OnlineStatus == EOnlineStatus.Keyword_Effective)
                {
                    VOnlineStatusColor = 0;
                }
                else
                {
                    VOnlineStatusColor = 1;
                }
                // The update time is formatted with the shared DafaultValueConfig.UpdateTimeFormat
                // pattern.
                VLastUpdateTime = LastUpdateTime.ToString(DafaultValueConfig.UpdateTimeFormat);
                VOnlineStatus = OnlineStatus.GetAttachBinderData();
                VPause = Pause.GetAttachBinderData();
                VMatchType = MatchType.GetAttachBinderData();
                // Both quality values are shown with their default ToString, without further
                // formatting.
                VPCQuality = PCQuality.ToString();
                VMobileQuality = MobileQuality.ToString();
                // A zero Price means the keyword has no bid of its own. The group price is shown
                // with a "组:" prefix instead of "词:".
                if (Price == 0)
                {
                    // For example, Price 0 and GPrice 1.5 give "组:" followed by 1.5 in the current
                    // culture's currency format with two decimals.
                    VPrice = string.Format("组:{0}", GPrice.ToString("C2"));
                }
                else
                {
                    VPrice = string.Format("词:{0}", Price.ToString("C2"));
                }

                // A zero guide price shows as "-" instead of a formatted amount. The mobile guide
                // below follows the same rule.
                if (LeftPriceGuide == 0)
                {
                    VLeftPrice = "-";
                }
                else
                {
                    VLeftPrice = string.Format("推:{0}", LeftPriceGuide.ToString("C2"));
                }

                if (MobilePriceGuide == 0)
                {
                    VMobilePriceGuide = "-";
                }
                else
                {
                    VMobilePriceGuide = string.Format("无:{0}", MobilePriceGuide.ToString("C2"));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Copies everything from aModel in this order: the inherited JW_Keyword fields, report
        /// metrics, group and plan data, and image cells. It then rebuilds all view strings from
        /// the copied data. A null argument leaves the instance unchanged.
        /// </summary>
        public void Copy(MKeyword aModel)
        {
            try
            {
                if (aModel != null)
                {
                    base.Copy(aModel);
                    CopyRpt(aModel);
                    CopyUnion(aModel);
                    CopyImageCell(aModel);

                    // Runs last so the view strings reflect the fields just copied. With
                    // SelfCheck.IsAuthen true, it also recomputes the image cells copied just
                    // before.
                    SetViewValue();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Copies only the inherited JW_Keyword fields. Report metrics, group and plan data and
        /// every view string stay as they were, and no refresh follows.
        /// </summary>
        public void BaseCopy(MKeyword aModel)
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
        #endregion
    }
}

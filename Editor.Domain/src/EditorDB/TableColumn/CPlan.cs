using System;
using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    public class CPlan
    {
        /// <summary>
        /// 36位UUID,要求: (1)固定长度36 (2)可字符串排序：这样，通过ORDER BY UUID，能够按照修改时间排序
        /// </summary>
        public const string UUID = "UUID";

        /// <summary>
        /// 推广计划id
        /// </summary>
        public const string ID = "ID";

        /// <summary>
        /// 标识位，参考 EditorUserStatType.cs
        /// </summary>
        public const string LocalStatus = "LocalStatus";

        /// <summary>
        /// 标识位，参考 EditorUserStatType.cs
        /// </summary>
        public const string OnlineStatus = "OnlineStatus";

        /// <summary>
        /// 标识位，参考 EditorUserStatType.cs
        /// </summary>
        public const string RepeatStatus = "RepeatStatus";

        /// <summary>
        /// 标识位，参考 EditorUserStatType.cs
        /// </summary>
        public const string ConflictsStatus = "ConflictsStatus";

        /// <summary>
        /// 该推广计划中，各rank的数量，逗号分隔的三个值：status为Accept、Pause、Delete的Group数
        /// </summary>
        public const string ChildStatus = "ChildStatus";

        /// <summary>
        /// 逗号分隔，存储标签
        /// </summary>
        public const string Tag = "Tag";

        /// <summary>
        /// Tag的备份
        /// </summary>
        public const string TagBak = "TagBak";

        /// <summary>
        /// 计划名称
        /// </summary>
        public const string Name = "Name";

        /// <summary>
        /// Name的备份
        /// </summary>
        public const string NameBak = "NameBak";

        /// <summary>
        /// Name的拼音首字母
        /// </summary>
        public const string PinYin = "PinYin";

        /// <summary>
        /// PinYin的备份
        /// </summary>
        public const string PinYinBak = "PinYinBak";

        /// <summary>
        /// 重名个数
        /// </summary>
        public const string Repeat = "Repeat";

        /// <summary>
        /// Repeat的备份
        /// </summary>
        public const string RepeatBak = "RepeatBak";

        /// <summary>
        /// 预算
        /// </summary>
        public const string Budget = "Budget";

        /// <summary>
        /// Budget的备份
        /// </summary>
        public const string BudgetBak = "BudgetBak";

        /// <summary>
        /// 是否暂停推广
        /// </summary>
        public const string Pause = "Pause";

        /// <summary>
        /// Pause的备份
        /// </summary>
        public const string PauseBak = "PauseBak";

        /// <summary>
        /// 对应 ValueType.PlanDevice 类型，标识是否无线偏好
        /// </summary>
        public const string BidPrefer = "BidPrefer";

        /// <summary>
        /// BidPrefer 的备份
        /// </summary>
        public const string BidPreferBak = "BidPreferBak";

        /// <summary>
        /// 二次出价暂停状态
        /// </summary>
        public const string RmktPause = "RmktPause";

        /// <summary>
        /// RmktPause 的备份
        /// </summary>
        public const string RmktPauseBak = "RmktPauseBak";

        /// <summary>
        /// 投放时间
        /// </summary>
        public const string Schedule = "Schedule";

        /// <summary>
        /// Schedule 的备份
        /// </summary>
        public const string ScheduleBak = "ScheduleBak";

        /// <summary>
        /// 推广区域
        /// </summary>
        public const string Regions = "Regions";

        /// <summary>
        /// Regions 的备份
        /// </summary>
        public const string RegionsBak = "RegionsBak";

        /// <summary>
        /// 推广计划否定词
        /// </summary>
        public const string Negative = "Negative";

        /// <summary>
        /// Negative 的备份
        /// </summary>
        public const string NegativeBak = "NegativeBak";

        /// <summary>
        /// 推广计划精准否定词
        /// </summary>
        public const string ExactNegative = "ExactNegative";

        /// <summary>
        /// ExactNegative的备份
        /// </summary>
        public const string ExactNegativeBak = "ExactNegativeBak";

        /// <summary>
        /// 排除城市IP定向
        /// </summary>
        public const string ExcludeIps = "ExcludeIps";

        /// <summary>
        /// ExcludeIps的备份
        /// </summary>
        public const string ExcludeIpsBak = "ExcludeIpsBak";

        /// <summary>
        /// 假推广词触发概率
        /// </summary>
        public const string ShowProb = "ShowProb";

        /// <summary>
        /// ShowProb的备份
        /// </summary>
        public const string ShowProbBak = "ShowProbBak";

        /// <summary>
        /// 对应ValueType.PlanDevice类型
        /// </summary>
        public const string Device = "Device";

        /// <summary>
        /// Device的备份
        /// </summary>
        public const string DeviceBak = "DeviceBak";

        /// <summary>
        /// 价格系数
        /// </summary>
        public const string PriceRatio = "PriceRatio";

        /// <summary>
        /// PriceRatio的备份
        /// </summary>
        public const string PriceRatioBak = "PriceRatioBak";

        /// <summary>
        /// PC端价格系数，该值有效的条件：PriceRatio=MatchAttrValue.UseDevice
        /// </summary>
        public const string PCPriceRatio = "PCPriceRatio";

        /// <summary>
        /// PCPriceRatio的备份
        /// </summary>
        public const string PCPriceRatioBak = "PCPriceRatioBak";

        /// <summary>
        /// 移动设备的点击环比
        /// </summary>
        public const string RmktPriceRatio = "RmktPriceRatio";

        /// <summary>
        /// RmktPriceRatio的备份
        /// </summary>
        public const string RmktPriceRatioBak = "RmktPriceRatioBak";

        /// <summary>
        /// 是否使用移动端流量重定向
        /// </summary>
        public const string IsDynamicHotRedirect = "IsDynamicHotRedirect";

        /// <summary>
        /// IsDynamicHotRedirect的备份
        /// </summary>
        public const string IsDynamicHotRedirectBak = "IsDynamicHotRedirectBak";

        /// <summary>
        /// 是否使用通投加子链
        /// </summary>
        public const string IsDynamicTagSublink = "IsDynamicTagSublink";

        /// <summary>
        /// IsDynamicTagSublink的备份
        /// </summary>
        public const string IsDynamicTagSublinkBak = "IsDynamicTagSublinkBak";

        /// <summary>
        /// 智能优选
        /// </summary>
        public const string IsDynamicCreative = "IsDynamicCreative";

        /// <summary>
        /// IsDynamicCreative的备份
        /// </summary>
        public const string IsDynamicCreativeBak = "IsDynamicCreativeBak";

        /// <summary>
        /// 是否使用动态创意:自适应无线，0：有线和无线使用同一个创意 1：无线使用单独创意
        /// </summary>
        public const string IsDynamicTitle = "IsDynamicTitle";

        /// <summary>
        /// IsDynamicTitle的备份
        /// </summary>
        public const string IsDynamicTitleBak = "IsDynamicTitleBak";

        /// <summary>
        /// 每日几点停投
        /// </summary>
        public const string BudgetOfflineTime = "BudgetOfflineTime";

        /// <summary>
        /// 推广计划类型，0:SEM推广 2
        /// </summary>
        public const string CampaignType = "CampaignType";

        /// <summary>
        /// 最后一次更新的时间,固定长度19
        /// </summary>
        public const string LastUpdateTime = "LastUpdateTime";
    }
}

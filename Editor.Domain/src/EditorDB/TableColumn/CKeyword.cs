using System;
using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    public class CKeyword
    {
        /// <summary>
        /// 36位UUID,要求: (1)固定长度36 (2)可字符串排序：这样，通过ORDER BY UUID，能够按照修改时间排序
        /// </summary>
        public const string UUID = "UUID";

        /// <summary>
        /// 推广关键词id
        /// </summary>
        public const string ID = "ID";

        /// <summary>
        /// 推广计划UUID
        /// </summary>
        public const string PlanUUID = "PlanUUID";

        /// <summary>
        /// 推广计划id
        /// </summary>
        public const string PlanID = "PlanID";

        /// <summary>
        /// 推广组UUID
        /// </summary>
        public const string GroupUUID = "GroupUUID";

        /// <summary>
        /// 推广组id
        /// </summary>
        public const string GroupID = "GroupID";

        /// <summary>
        /// 标识位，参考 EditorUserStatType.cs
        /// </summary>
        public const string ConflictsStatus = "ConflictsStatus";

        /// <summary>
        /// 标识位，参考 EditorUserStatType.cs
        /// </summary>
        public const string RepeatStatus = "RepeatStatus";

        /// <summary>
        /// 标识位，参考 EditorUserStatType.cs
        /// </summary>
        public const string OnlineStatus = "OnlineStatus";

        /// <summary>
        /// 标识位，参考 EditorUserStatType.cs
        /// </summary>
        public const string LocalStatus = "LocalStatus";

        /// <summary>
        /// 逗号分隔，存储标签
        /// </summary>
        public const string Tag = "Tag";

        /// <summary>
        /// Tag的备份
        /// </summary>
        public const string TagBak = "TagBak";

        /// <summary>
        /// 关键词本身
        /// </summary>
        public const string Word = "Word";

        /// <summary>
        /// Word的备份
        /// </summary>
        public const string WordBak = "WordBak";

        /// <summary>
        /// 关键字有几个单词
        /// </summary>
        public const string WordLength = "WordLength";

        /// <summary>
        /// WordLength的备份
        /// </summary>
        public const string WordLengthBak = "WordLengthBak";

        /// <summary>
        /// 关键字的拼音首字母
        /// </summary>
        public const string PinYin = "PinYin";

        /// <summary>
        /// PinYin的备份
        /// </summary>
        public const string PinYinBak = "PinYinBak";

        /// <summary>
        /// 定价
        /// </summary>
        public const string Price = "Price";

        /// <summary>
        /// Price的备份
        /// </summary>
        public const string PriceBak = "PriceBak";

        /// <summary>
        /// 受访页面地址	
        /// </summary>
        public const string VisitUrl = "VisitUrl";

        /// <summary>
        /// VisitUrl的备份
        /// </summary>
        public const string VisitUrlBak = "VisitUrlBak";

        /// <summary>
        /// 移动端受访页面地址
        /// </summary>
        public const string MobileVisitUrl = "MobileVisitUrl";

        /// <summary>
        /// MobileVisitUrl的备份
        /// </summary>
        public const string MobileVisitUrlBak = "MobileVisitUrlBak";

        /// <summary>
        /// 推广关键词匹配模式，MatchType
        /// </summary>
        public const string MatchType = "MatchType";

        /// <summary>
        /// MatchType的备份
        /// </summary>
        public const string MatchTypeBak = "MatchTypeBak";

        /// <summary>
        /// 操作sid,对应界面中的/Rmkt的更新状态
        /// </summary>
        public const string Repeat = "Repeat";

        /// <summary>
        /// Repeat的备份
        /// </summary>
        public const string RepeatBak = "RepeatBak";

        /// <summary>
        /// 是否暂停推广
        /// </summary>
        public const string Pause = "Pause";

        /// <summary>
        /// Pause的备份
        /// </summary>
        public const string PauseBak = "PauseBak";

        /// <summary>
        /// 对应 ValueType.KeywordMatchPrefer
        /// </summary>
        public const string MatchPrefer = "MatchPrefer";

        /// <summary>
        /// MatchPrefer的备份
        /// </summary>
        public const string MatchPreferBak = "MatchPreferBak";

        /// <summary>
        /// 逗号分隔的字符串列表
        /// </summary>
        public const string Tabs = "Tabs";
 
        /// <summary>
        /// Tabs的备份
        /// </summary>
        public const string TabsBak = "TabsBak";

        /// <summary>
        /// PC端质量度
        /// </summary>
        public const string PCQuality = "PCQuality";

        /// <summary>
        /// PC端推广可信度
        /// </summary>
        public const string PCReliable = "PCReliable";

        /// <summary>
        /// PC端关键词失去假推广词原因
        /// </summary>
        public const string PCReason = "PCReason";

        /// <summary>
        /// PC端关键词失去假推广词原因
        /// </summary>
        public const string PCScale = "PCScale";

        /// <summary>
        /// 无线端质量度
        /// </summary>
        public const string MobileQuality = "MobileQuality";

        /// <summary>
        /// 无线端推广可信度
        /// </summary>
        public const string MobileReliable = "MobileReliable";

        /// <summary>
        /// 无线端关键词失去假推广词原因
        /// </summary>
        public const string MobileReason = "MobileReason";

        /// <summary>
        /// 无线端关键词失去假推广词原因
        /// </summary>
        public const string MobileScale = "MobileScale";

        /// <summary>
        /// 首位价格
        /// </summary>
        public const string LeftPriceGuide = "LeftPriceGuide";

        /// <summary>
        /// 前三价格
        /// </summary>
        public const string Left3PriceGuide = "Left3PriceGuide";

        /// <summary>
        /// 移动端首位价格
        /// </summary>
        public const string MobilePriceGuide = "MobilePriceGuide";

        /// <summary>
        /// 质量度——预估点击率
        /// </summary>
        public const string PCEstimatedClickRate = "PCEstimatedClickRate";

        /// <summary>
        /// 质量度——客户推广信息相关性
        /// </summary>
        public const string PCBusinessRelationship = "PCBusinessRelationship";

        /// <summary>
        /// 质量度——推广着陆页体验
        /// </summary>
        public const string PCLandPageExperience = "PCLandPageExperience";

        /// <summary>
        /// 质量度——预估点击率
        /// </summary>
        public const string MobileEstimatedClickRate = "MobileEstimatedClickRate";

        /// <summary>
        /// 质量度——客户推广信息相关性
        /// </summary>
        public const string MobileBusinessRelationship = "MobileBusinessRelationship";

        /// <summary>
        /// 质量度——推广着陆页体验
        /// </summary>
        public const string MobileLandPageExperience = "MobileLandPageExperience";

        /// <summary>
        /// 最后一次更新的时间,固定长度19
        /// </summary>
        public const string LastUpdateTime = "LastUpdateTime";

        /// <summary>
        /// 离线质量度，0-10
        /// </summary>
        public const string Quality = "Quality";
    }
}

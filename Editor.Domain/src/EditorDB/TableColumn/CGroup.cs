using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    /// <summary>
    /// Column names for the ad group table. Each row points to its plan twice: once through
    /// PlanUUID, the local key, and once through PlanID, the server id. Keep both in step when a
    /// group moves to another plan. Editable fields are paired with a Bak column of the same name
    /// plus the suffix Bak, and a new editable field should follow the same pairing. LastUpdateTime
    /// and ChildStatus have no Bak partner. PCPriceRatio only counts when PriceRatio holds the
    /// device setting, so code writing PCPriceRatio alone leaves it ignored. ChildStatus is three
    /// comma-separated counts of ideas in the order Accept, Pause, Delete. For example, "3,1,0"
    /// means three accepted ideas, one paused and none deleted. Repeat counts groups with the same
    /// name, while RepeatStatus holds flag bits; the two are separate columns. The constant values
    /// must equal the stored column names. Const strings are inlined into callers at compile time,
    /// so a changed value needs every dependent assembly rebuilt.
    /// </summary>
    public class CGroup
    {
        /// <summary>
        /// 36位UUID,要求: (1)固定长度36 (2)可字符串排序：这样，通过ORDER BY UUID，能够按照修改时间排序
        /// </summary>
        public const string UUID = "UUID";

        /// <summary>
        /// 推广组id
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
        /// 该推广组中，各rank的数量，逗号分隔的三个值：status为Accept、Pause、Delete的Idea数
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
        /// 推广组名称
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
        /// 推广组默认出价
        /// </summary>
        public const string Price = "Price";

        /// <summary>
        /// Price的备份
        /// </summary>
        public const string PriceBak = "PriceBak";

        /// <summary>
        /// 推广组精确匹配出价比例	
        /// </summary>
        public const string ExactRatio = "ExactRatio";

        /// <summary>
        /// ExactRatio的备份
        /// </summary>
        public const string ExactRatioBak = "ExactRatioBak";

        /// <summary>
        /// 推广组短语匹配出价比例
        /// </summary>
        public const string PhraseRatio = "PhraseRatio";

        /// <summary>
        /// PhraseRatio的备份
        /// </summary>
        public const string PhraseRatioBak = "PhraseRatioBak";

        /// <summary>
        /// 推广组广泛匹配出价比例	
        /// </summary>
        public const string BroadRatio = "BroadRatio";

        /// <summary>
        /// BroadRatio的备份
        /// </summary>
        public const string BroadRatioBak = "BroadRatioBak";

        /// <summary>
        /// 推广组否定词
        /// </summary>
        public const string Negative = "Negative";

        /// <summary>
        /// Negative的备份
        /// </summary>
        public const string NegativeBak = "NegativeBak";

        /// <summary>
        /// 推广组精准否定词
        /// </summary>
        public const string ExactNegative = "ExactNegative";

        /// <summary>
        /// ExactNegative的备份
        /// </summary>
        public const string ExactNegativeBak = "ExactNegativeBak";

        /// <summary>
        /// 是否暂停推广
        /// </summary>
        public const string Pause = "Pause";

        /// <summary>
        /// Pause的备份
        /// </summary>
        public const string PauseBak = "PauseBak";

        /// <summary>
        /// 最后一次更新的时间,固定长度19
        /// </summary>
        public const string LastUpdateTime = "LastUpdateTime";

        /// <summary>
        /// 对应的 ValueInfoType.MatchAttribute 类型，标识是否无线偏好
        /// </summary>
        public const string BidPrefer = "BidPrefer";

        /// <summary>
        /// BidPrefer 的备份
        /// </summary>
        public const string BidPreferBak = "BidPreferBak";

        /// <summary>
        /// 价格系数, 对应 ValueInfoType.PriceRatio
        /// </summary>
        public const string PriceRatio = "PriceRatio";

        /// <summary>
        /// PriceRatio 的备份
        /// </summary>
        public const string PriceRatioBak = "PriceRatioBak";

        /// <summary>
        /// PC端价格系数，该值有效的条件：PriceRatio=MatchAttrValue.UseDevice
        /// </summary>
        public const string PCPriceRatio = "PCPriceRatio";

        /// <summary>
        /// PC端价格系数的备份
        /// </summary>
        public const string PCPriceRatioBak = "PCPriceRatioBak";

        /// <summary>
        /// 搜狗专用，对应 MatchPriceStatus.Xxx 类型，标识是否V3匹配
        /// </summary>
        public const string MatchPriceStatus = "MatchPriceStatus";

        /// <summary>
        /// MatchPriceStatus 的备份
        /// </summary>
        public const string MatchPriceStatusBak = "MatchPriceStatusBak";
    }
}

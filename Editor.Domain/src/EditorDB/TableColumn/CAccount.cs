using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    public class CAccount
    {
        /// <summary>
        /// 36位UUID,要求: (1)固定长度36 (2)可字符串排序：这样，通过ORDER BY UUID，能够按照修改时间排序
        /// </summary>
        public const string UUID = "UUID";

        /// <summary>
        /// 推广账户id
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
        /// 该账户中，各rank的数量，逗号分隔的三个值：status为Accept、Pause、Delete的Plan数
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
        /// 账户预算,浮点数，非负
        /// </summary>
        public const string Budget = "Budget";

        /// <summary>
        /// Budget的备份
        /// </summary>
        public const string BudgetBak = "BudgetBak";

        /// <summary>
        /// 账户预算状态，资源位枚举值，非负
        /// </summary>
        public const string BudgetType = "BudgetType";

        /// <summary>
        /// BudgetType的备份
        /// </summary>
        public const string BudgetTypeBak = "BudgetTypeBak";

        /// <summary>
        /// 排除的城市,逗号分隔的资源位
        /// </summary>
        public const string ExcludeIps = "ExcludeIps";

        /// <summary>
        /// ExcludeIps的备份
        /// </summary>
        public const string ExcludeIpsBak = "ExcludeIpsBak";

        /// <summary>
        /// 推广城市,逗号分隔的资源位
        /// </summary>
        public const string Regions = "Regions";

        /// <summary>
        /// Regions的备份
        /// </summary>
        public const string RegionsBak = "RegionsBak";

        /// <summary>
        /// 是否使用动态创意:自适应无线，0：有线和无线使用同一个创意 1：无线使用单独创意
        /// </summary>
        public const string IsDynamicTitle = "IsDynamicTitle";

        /// <summary>
        /// IsDynamicTitle的备份
        /// </summary>
        public const string IsDynamicTitleBak = "IsDynamicTitleBak";

        /// <summary>
        /// 是否使用动态创意:智能优选，0：不使用动态创意，1：使用动态创意
        /// </summary>
        public const string IsDynamicCreative = "IsDynamicCreative";

        /// <summary>
        /// IsDynamicCreative的备份
        /// </summary>
        public const string IsDynamicCreativeBak = "IsDynamicCreativeBak";

        /// <summary>
        /// 是否使用通投加子链: 0：不使用通投加子链，1：使用通投加子链
        /// </summary>
        public const string IsDynamicTagSublink = "IsDynamicTagSublink";

        /// <summary>
        /// IsDynamicTagSublink的备份
        /// </summary>
        public const string IsDynamicTagSublinkBak = "IsDynamicTagSublinkBak";

        /// <summary>
        /// 是否使用移动端流量重定向:0：默认不使用移动端流量重定向，1：使用移动端流量重定向
        /// </summary>
        public const string IsDynamicHotRedirect = "IsDynamicHotRedirect";

        /// <summary>
        /// IsDynamicHotRedirect的备份
        /// </summary>
        public const string IsDynamicHotRedirectBak = "IsDynamicHotRedirectBak";

        /// <summary>
        /// 账户余额,浮点数
        /// </summary>
        public const string Balance = "Balance";

        /// <summary>
        /// PC余额
        /// </summary>
        public const string PCBalance = "PCBalance";

        /// <summary>
        /// 移动端余额
        /// </summary>
        public const string MobileBalance = "MobileBalance";

        /// <summary>
        /// 账户名称
        /// </summary>
        public const string Name = "Name";

        /// <summary>
        /// 总费用
        /// </summary>
        public const string TotalCost = "TotalCost";

        /// <summary>
        /// 总充值
        /// </summary>
        public const string TotalPayment = "TotalPayment";

        /// <summary>
        /// 分配的域名,搜狐需要
        /// </summary>
        public const string OpenDomain = "OpenDomain";

        /// <summary>
        /// 分配的域名,搜狐需要
        /// </summary>
        public const string Domain = "Domain";

        /// <summary>
        /// 每日几点停投
        /// </summary>
        public const string BudgetOfflineTime = "BudgetOfflineTime";

        /// <summary>
        /// 周预算上限,0：无上限 >0:周预算上限
        /// </summary>
        public const string WeeklyBudget = "WeeklyBudget";

        /// <summary>
        /// 该账户的状态： BIT_6：是否为上海(即隔日可用)，BIT_7：是否为无效用户(用于计算分析时跳过该用户)
        /// </summary>
        public const string UserStat = "UserStat";

        /// <summary>
        /// 最后一次更新的时间,固定长度19
        /// </summary>
        public const string LastUpdateTime = "LastUpdateTime";

        /// <summary>
        /// 账户等级，0：贵宾 1：标准
        /// </summary>
        public const string UserLevel = "UserLevel";
    }
}

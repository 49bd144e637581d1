using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    /// <summary>
    /// Column names for the ad (idea) table. Each ad carries both the local UUID and the server id
    /// for its plan and its group: PlanUUID with PlanID, and GroupUUID with GroupID. Moving an ad
    /// means updating all four together. Every editable field has a partner column with the suffix
    /// Bak, and new editable fields should follow that pattern. Desktop and mobile URLs are
    /// separate columns, so an edit to one does not change the other. Device uses the listed codes
    /// 0, 1, 4 and 5. Values 2 and 3 are not among them, so code should not assume the codes are
    /// contiguous. Tabs is a comma-separated list. The constant values equal the stored column
    /// names. Const strings are inlined into callers at compile time, so a changed value needs
    /// every dependent assembly rebuilt.
    /// </summary>
    public class CIdea
    {
        /// <summary>
        /// 36位UUID,要求: (1)固定长度36 (2)可字符串排序：这样，通过ORDER BY UUID，能够按照修改时间排序
        /// </summary>
        public const string UUID = "UUID";

        /// <summary>
        /// 该创意id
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
        /// 创意标题
        /// </summary>
        public const string Title = "Title";

        /// <summary>
        /// Title的备份
        /// </summary>
        public const string TitleBak = "TitleBak";

        /// <summary>
        /// 描述行第1行	
        /// </summary>
        public const string Desc1 = "Desc1";

        /// <summary>
        /// Desc1的备份
        /// </summary>
        public const string Desc1Bak = "Desc1Bak";

        /// <summary>
        /// 描述行的第2行	
        /// </summary>
        public const string Desc2 = "Desc2";

        /// <summary>
        /// Desc2的备份
        /// </summary>
        public const string Desc2Bak = "Desc2Bak";

        /// <summary>
        /// 移动网页url
        /// </summary>
        public const string MobileVisitUrl = "MobileVisitUrl";

        /// <summary>
        /// MobileVisitUrl的备份
        /// </summary>
        public const string MobileVisitUrlBak = "MobileVisitUrlBak";

        /// <summary>
        /// 网页url
        /// </summary>
        public const string VisitUrl = "VisitUrl";

        /// <summary>
        /// VisitUrl的备份
        /// </summary>
        public const string VisitUrlBak = "VisitUrlBak";

        /// <summary>
        /// 移动展示url
        /// </summary>
        public const string MobileShowUrl = "MobileShowUrl";

        /// <summary>
        /// MobileShowUrl的备份
        /// </summary>
        public const string MobileShowUrlBak = "MobileShowUrlBak";

        /// <summary>
        /// 展示url
        /// </summary>
        public const string ShowUrl = "ShowUrl";

        /// <summary>
        /// ShowUrl的备份
        /// </summary>
        public const string ShowUrlBak = "ShowUrlBak";

        /// <summary>
        /// 暂停
        /// </summary>
        public const string Pause = "Pause";

        /// <summary>
        /// Pause的备份
        /// </summary>
        public const string PauseBak = "PauseBak";

        /// <summary>
        /// 操作sid,对应界面中的/Rmkt的更新状态
        /// </summary>
        public const string Repeat = "Repeat";

        /// <summary>
        /// Repeat的备份
        /// </summary>
        public const string RepeatBak = "RepeatBak";

        /// <summary>
        /// 逗号分隔的字符串列表
        /// </summary>
        public const string Tabs = "Tabs";

        /// <summary>
        /// Tabs的备份
        /// </summary>
        public const string TabsBak = "TabsBak";

        /// <summary>
        /// 0兼容所有（默认）1PC访问4移动终端访问5移动终端优化
        /// </summary>
        public const string Device = "Device";

        /// <summary>
        /// Device的备份
        /// </summary>
        public const string DeviceBak = "DeviceBak";

        /// <summary>
        /// 最后一次更新的时间,固定长度19
        /// </summary>
        public const string LastUpdateTime = "LastUpdateTime";
    }
}

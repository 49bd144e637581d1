namespace Editor.Domain.Common
{
    /// <summary>
    /// 复制剪切粘贴时的父级信息
    /// </summary>
    public class CopyCutPasteParent
    {
        /// <summary>
        /// 旧的父UUID
        /// </summary>
        public long OldParentUUID { get; set; }
        /// <summary>
        /// 新的图纸UUID
        /// </summary>
        public long NewPlanUUID { get; set; }
        /// <summary>
        /// 新的图纸ID
        /// </summary>
        public long NewPlanID { get; set; }
        /// <summary>
        /// 新的分组UUID
        /// </summary>
        public long NewGroupUUID { get; set; }
        /// <summary>
        /// 新的分组ID
        /// </summary>
        public long NewGroupID { get; set; }
    }
}

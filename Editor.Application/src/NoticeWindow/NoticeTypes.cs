namespace Editor.Application.NoticeWindow
{
    /// <summary>
    /// Which licence notice ExpiredNotice shows.
    /// </summary>
    public enum ExpiredType
    {
        UnPurchased,
        IsExpired,
        Left7Days
    }

    /// <summary>
    /// The missing right PermissionNotice explains, one per PermissionBaiduEdit flag.
    /// </summary>
    public enum PermissionType
    {
        IFZ,
        ITQH,
        ITBD,
        ITSG,
        ITSM,
        CC,
        BT,
        DA
    }
}

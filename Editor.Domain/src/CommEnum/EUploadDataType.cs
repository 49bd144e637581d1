/*
 * Upload data levels with the same members and numbers as EDataType, from NONE 0 to Keyword 5.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EUploadDataType
{
    [AttachBinderData("无效")]
    NONE,
    [AttachBinderData("账户")]
    Account,
    [AttachBinderData("推广计划")]
    Plan,
    [AttachBinderData("推广组")]
    Group,
    [AttachBinderData("创意")]
    Idea,
    [AttachBinderData("关键词")]
    Keyword
}

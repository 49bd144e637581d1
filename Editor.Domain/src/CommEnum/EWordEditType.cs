/*
 * Word edit kinds Insert, Replace, Common (set uniformly) and Delete, numbered 0 to 3.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EWordEditType
{
    [AttachBinderData("插入")]
    Insert,
    [AttachBinderData("替换")]
    Replace,
    [AttachBinderData("统一设置")]
    Common,
    [AttachBinderData("删除")]
    Delete
}

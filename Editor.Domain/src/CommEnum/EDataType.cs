/*
 * Data levels run from NONE (0, labelled invalid) through Account, Plan, Group and Idea to Keyword
 * (5).
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EDataType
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

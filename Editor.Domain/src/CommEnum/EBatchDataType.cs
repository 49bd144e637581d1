/*
 * Batch row operations on plans, groups, keywords and ideas are numbered 0 to 6, and Ignore sits
 * apart at 99 for rows skipped or in error.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EBatchDataType
{
    [AttachBinderData("推广计划新增")]
    PlanAdd,
    [AttachBinderData("推广组新增")]
    GroupAdd,
    [AttachBinderData("推广组更新")]
    GroupUpdate,
    [AttachBinderData("关键词新增")]
    KeywordAdd,
    [AttachBinderData("关键词更新")]
    KeywordUpdate,
    [AttachBinderData("推广创意新增")]
    IdeaAdd,
    [AttachBinderData("推广创意更新")]
    IdeaUpdate,
    [AttachBinderData("忽略或有错误")]
    Ignore = 99,
}

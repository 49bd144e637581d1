/*
 * Template search filters numbered 0 to 10: Advance, All, unpublished local data with or without
 * child changes, errors, ideas lacking wildcards, groups without valid keywords or ideas, and
 * duplicate keywords per account, plan or group.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum ETemplateSearch
{
    [AttachBinderData("高级模板")]
    Advance,
    [AttachBinderData("全部数据")]
    All,
    [AttachBinderData("本地未发布的数据")]
    UnUpload,
    [AttachBinderData("本地未发布的数据(包含子级修改)")]
    UnUploadWithChild,
    [AttachBinderData("有错误的数据")]
    Error,
    [AttachBinderData("不含通配符的创意")]
    NoWildcards,
    [AttachBinderData("有效关键词为空的推广组")]
    KeywordEmpty,
    [AttachBinderData("有效创意为空的推广组")]
    IdeaEmpty,
    [AttachBinderData("账户内重复的关键词")]
    KeywordRepeatAccount,
    [AttachBinderData("计划内重复的关键词")]
    KeywordRepeatPlan,
    [AttachBinderData("推广组内重复的关键词")]
    KeywordRepeatGroup
}

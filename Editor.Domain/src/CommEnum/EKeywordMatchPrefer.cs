/*
 * Keyword match preference is accept 0 or reject 1, with lowercase member names.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EKeywordMatchPrefer
{
    [AttachBinderData("接受")]
    accept,
    [AttachBinderData("拒绝")]
    reject
}

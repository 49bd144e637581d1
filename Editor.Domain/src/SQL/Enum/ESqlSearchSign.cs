using Pro.Common;

namespace Editor.Domain.SQL.Enum;

/// <summary>
/// Comparison operators for query conditions, numbered 0 to 17 in declaration order. None is 0 and
/// means no condition is set.
/// </summary>
public enum ESqlSearchSign
{
    [AttachBinderData("无设置")]
    None,
    [AttachBinderData("等于")]
    Equal,
    [AttachBinderData("包含")]
    Contain,
    [AttachBinderData("不包含")]
    NotContain,
    [AttachBinderData("模糊匹配")]
    Like,
    [AttachBinderData("模糊不匹配")]
    NotLike,
    [AttachBinderData("大于")]
    Greater,
    [AttachBinderData("小于")]
    Lesser,
    [AttachBinderData("大于等于")]
    GreaterEqual,
    [AttachBinderData("小于等于")]
    LesserEqual,
    [AttachBinderData("某某之间")]
    BetweenAnd,
    [AttachBinderData("不等于")]
    UnEqual,
    [AttachBinderData("为空")]
    IsNull,
    [AttachBinderData("不为空")]
    NotNull,
    [AttachBinderData("不存在")]
    NotExists,
    [AttachBinderData("自定义")]
    Custom,
    [AttachBinderData("子查询")]
    InQuery,
    [AttachBinderData("嵌套条件组")]
    InDependent
}

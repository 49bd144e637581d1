/*
 * Sort order is Asc 0 or Desc 1, each labelled.
 */
using Pro.Common;

namespace Editor.Domain.SQL.Enum;

public enum ESqlOrder
{
    [AttachBinderData("正序排列")]
    Asc,
    [AttachBinderData("倒序排列")]
    Desc
}

/*
 * Joins conditions with OR (0) or And (1).
 */
using Pro.Common;

namespace Editor.Domain.SQL.Enum;

public enum ESqlConnectionSign
{
    [AttachBinderData("或")]
    OR,
    [AttachBinderData("且")]
    And
}

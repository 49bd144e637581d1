/*
 * Price step direction in which None 0 carries no label while Up 1 and Down 2 do.
 */
using Pro.Common;

namespace Editor.Domain.Common;

public enum PriceStepDirection
{
    None,
    [AttachBinderData("上调")]
    Up,
    [AttachBinderData("下调")]
    Down
}

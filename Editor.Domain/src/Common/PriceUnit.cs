/*
 * Price step unit is None 0, Percent 1 or Yuan 2.
 */
namespace Editor.Domain.Common;

public enum PriceUnit
{
    None,
    Percent,
    Yuan
}

/*
 * Negative word edit kinds: Common 0 or Replace 1.
 */
namespace Editor.Domain.Common;

public enum NegativeWordEditType
{
    Common,
    Replace
}

/*
 * Account selection scope All, Custom or Agent, numbered 0 to 2.
 */
namespace Editor.Domain.Common;

public enum SelectAccountItemType
{
    All,
    Custom,
    Agent
}

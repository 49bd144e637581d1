/*
 * Export selection sizes Small, Basic and All, numbered 0 to 2.
 */
namespace Editor.Domain.CommEnum;

public enum EExportSelectType
{
    Small,
    Basic,
    All
}

/*
 * Clipboard mode is None 0, Copy 1 or Cut 2.
 */
namespace Editor.Domain.Common;

public enum CopyCutPasteType
{
    None,
    Copy,
    Cut
}

/*
 * Sublink preview positions Extension, ExtensionLink and MobileExtension, numbered 0 to 2.
 */
namespace Editor.Domain.Common;

public enum SublinkPreviewPost
{
    Extension,
    ExtensionLink,
    MobileExtension
}

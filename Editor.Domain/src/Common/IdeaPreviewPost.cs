/*
 * Idea preview positions LeftDesc, LeftLink and Right, numbered 0 to 2.
 */
namespace Editor.Domain.Common;

public enum IdeaPreviewPost
{
    LeftDesc,
    LeftLink,
    Right
}

/*
 * Tree search sort keys, in which Name is the only member, with value 0.
 */
namespace Editor.Domain.Common;

public enum TreeViewSearchSortType
{
    Name
}

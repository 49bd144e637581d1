/*
 * Tree search criteria Text, OnlineStatus, Pause and Exist, numbered 0 to 3.
 */
namespace Editor.Domain.Common;

public enum TreeViewSearchType
{
    Text,
    OnlineStatus,
    Pause,
    Exist
}

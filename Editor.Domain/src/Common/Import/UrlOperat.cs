/*
 * URL choice on import is Mobile 0 or Default 1, with the 1 set explicitly.
 */
namespace Editor.Domain.Common.Import;

public enum UrlOperat
{
    Mobile,
    Default = 1
}

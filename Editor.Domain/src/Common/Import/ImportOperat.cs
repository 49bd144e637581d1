/*
 * Import modes InsertUpdate 0, Insert 1 and Update 2.
 */
namespace Editor.Domain.Common.Import;

public enum ImportOperat
{
    InsertUpdate,
    Insert,
    Update
}

/*
 * Where a word is inserted: Start, End or Both.
 */
namespace Editor.Domain.CommEnum;

public enum EWordInsertPost
{
    Start,
    End,
    Both
}

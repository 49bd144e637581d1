/*
 * Desc2 handling on import is either Reserve 0 or Ignore 1.
 */
namespace Editor.Domain.Common.Import;

public enum Desc2Operat
{
    Reserve,
    Ignore
}

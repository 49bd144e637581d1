/*
 * Two modes for picking batch edit targets: Select (0) or Contain (1).
 */
namespace Editor.Domain.CommEnum;

public enum EBatchEditSelectType
{
    Select,
    Contain
}

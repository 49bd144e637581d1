/*
 * Data types a batch column can hold: String, Int, Double or Enum.
 */
namespace Editor.Domain.CommEnum;

public enum EBatchColumnDataType
{
    String,
    Int,
    Double,
    Enum
}

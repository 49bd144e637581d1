/*
 * Three batch steps, Edit, Check and Work, numbered 0 to 2.
 */
namespace Editor.Domain.CommEnum;

public enum EBatchStep
{
    Edit,
    Check,
    Work
}

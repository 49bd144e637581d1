/*
 * Selection detail levels Lite, Default and Full, numbered 0 to 2.
 */
namespace Editor.Domain.CommEnum;

public enum ESelectCommType
{
    Lite,
    Default,
    Full
}

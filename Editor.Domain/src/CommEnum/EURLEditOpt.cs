/*
 * URL edit operations URL, Append, Parameter and Delete, numbered 0 to 3.
 */
namespace Editor.Domain.CommEnum;

public enum EURLEditOpt
{
    URL,
    Append,
    Parameter,
    Delete
}

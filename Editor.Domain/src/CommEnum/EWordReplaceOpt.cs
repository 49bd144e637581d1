/*
 * Replace options Case, MatchWord, Both and None, numbered 0 to 3.
 */
namespace Editor.Domain.CommEnum;

public enum EWordReplaceOpt
{
    Case,
    MatchWord,
    Both,
    None
}

/*
 * Template kinds, in which Idea (0) is the only member.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum ETemplateType
{
    [AttachBinderData("普通创意")]
    Idea
}

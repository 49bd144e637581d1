/*
 * Match types carry explicit, non-sequential values: Exacet 1, Broad 3 and phrase variants 21 to
 * 23, declared out of numeric order.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EMatchType
{
    [AttachBinderData("精确匹配")]
    Exacet = 1,
    [AttachBinderData("短语-核心包含")]
    PhraseCore = 23,
    [AttachBinderData("广泛匹配")]
    Broad = 3,
    [AttachBinderData("短语-同义包含")]
    PhraseSynonymous = 21,
    [AttachBinderData("短语-精确包含")]
    PhraseExact = 22
}

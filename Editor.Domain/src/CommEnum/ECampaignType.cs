/*
 * Campaign kinds General, Rmkt and Mixed, numbered 0 to 2, each with a label.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum ECampaignType
{
    [AttachBinderData("普通计划")]
    General,
    [AttachBinderData("再营销计划")]
    Rmkt,
    [AttachBinderData("混合再营销计划")]
    Mixed
}

using System.Windows;
using Editor.Domain.Common;

namespace Editor.Application.Selector
{
    /// <summary>
    /// 选择移动端域名: the domain selector for the mobile URL fields (the account's domains serve
    /// both).
    /// </summary>
    public class MobileDomainSelector : PCDomainSelector
    {
        public MobileDomainSelector(DBKey aKey, Window aOwner)
            : base(aKey, aOwner)
        {
            this.Title = "选择移动端域名";
        }
    }
}

using Editor.Application.Manager;
using Editor.BLL.Factory;
using Xunit;

namespace Editor.Tests.App
{
    /// <summary>
    /// The licence gate with the host SDK stand-in, which has no permission record. (ExpiredCheck
    /// cannot run here: its body calls InvokeHelper with WPF's dispatcher types.)
    /// </summary>
    public class CheckManagerTests
    {
        [Fact]
        public void Permission_WithoutPermissionRecord_RefusesAndUnpaidPaymentKeepsItRefused()
        {
            AccountManager.ShowPaymentWindow = () => false;

            Assert.False(CheckManager.Permission_BatchEdit(null, false));
            Assert.False(CheckManager.Permission_BatchEdit(null, true));
        }
    }
}

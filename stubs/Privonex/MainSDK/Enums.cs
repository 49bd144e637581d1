// Stand-in for the host program's SDK enums (Privonex.MainSDK): product, path, login mode and user
// type of the running product.
namespace Privonex.MainSDK.Enums
{
    /// <summary>
    /// Folder name of the product's data under the user folder.
    /// </summary>
    public enum EProductPathType
    {
        Typej
    }

    public enum ELogonWayType
    {
        Normal
    }

    public enum EProduct
    {
        DSASService,
        Editor
    }
}

namespace Privonex.MainSDK
{
    public enum EProductUserType
    {
        None,
        Domestic,
        ChengxiaoTong,
        CPA,
        Professional
    }
}

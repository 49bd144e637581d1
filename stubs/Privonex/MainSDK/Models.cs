// Stand-in for the host program's SDK models (Privonex.MainSDK.Models): the user info, the account
// list entries, the login check's answer and the editor's permission flags.
using Pro.PlatformBaidu.Model.LoginModel;

namespace Privonex.MainSDK.Models
{
    /// <summary>
    /// The signed-in user; the stand-in's is empty.
    /// </summary>
    public class ResGetInfo
    {
        public string Mobile { get; set; }
    }

    /// <summary>
    /// One account of the user's account list: id, name, agent name and the platform's data.
    /// </summary>
    public class ResGetAccList
    {
        public long AccID { get; set; }
        public string AccName { get; set; }
        public string PA_Name { get; set; }
        public ResBaiduData BaiduData { get; set; } = new ResBaiduData();
    }

    /// <summary>
    /// The platform's data of an account: IsCloud 1 for a cloud account.
    /// </summary>
    public class ResBaiduData
    {
        public int IsCloud { get; set; }
    }

    /// <summary>
    /// The answer of an account's login check.
    /// </summary>
    public class ResLoginStatus
    {
        public LoginResultType ResultType { get; set; }
    }
}

namespace Privonex.MainSDK.Models.DetailPermission
{
    /// <summary>
    /// The editor's permission flags: LA licence, AE/BE advanced and batch edit, BT background
    /// tasks, DA delete/add, EXP/IMP export/import, ITBD/ITQH/ITSG/ITSM import per platform, CC copy
    /// count and IFZ import size (-1: no limit).
    /// </summary>
    public class PermissionBaiduEdit
    {
        public bool LA { get; set; }
        public bool AE { get; set; }
        public bool BE { get; set; }
        public bool BT { get; set; }
        public bool DA { get; set; }
        public bool EXP { get; set; }
        public bool IMP { get; set; }
        public bool ITBD { get; set; }
        public bool ITQH { get; set; }
        public bool ITSG { get; set; }
        public bool ITSM { get; set; }
        public int CC { get; set; }
        public double IFZ { get; set; }
    }
}

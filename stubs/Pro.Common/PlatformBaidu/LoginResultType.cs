// Stand-in for the maker's Pro.PlatformBaidu.Model.LoginModel.LoginResultType: the answer of an account's login check.
namespace Pro.PlatformBaidu.Model.LoginModel
{
    /// <summary>
    /// How an account's login check ended.
    /// </summary>
    public enum LoginResultType
    {
        /// <summary>
        /// Logged in.
        /// </summary>
        Success,

        /// <summary>
        /// Partly succeeded.
        /// </summary>
        PartSucceed
    }
}

using System;
using System.Collections.Generic;
using Privonex.MainSDK;
using Privonex.MainSDK.Models;

namespace Editor.BLL.Factory
{
    /// <summary>
    /// 账户管理: what the editor asks the host program's SDK (permissions, the user's accounts, an
    /// account's login) and the calls the host hands in when it loads the editor.
    /// </summary>
    public static class AccountManager
    {
        #region 宿主传入
        /// <summary>
        /// 续费窗体: true when the user has paid. CheckManager treats an unset one as unpaid.
        /// </summary>
        public static Func<bool> ShowPaymentWindow;

        /// <summary>
        /// 跳转账户管理
        /// </summary>
        public static Action GotoAccountManage;

        /// <summary>
        /// 用户信息
        /// </summary>
        public static Func<ResGetInfo> GetUserInfo;

        /// <summary>
        /// 重新加载账户列表
        /// </summary>
        public static Action ReloadAccountList;
        #endregion

        #region SDK
        /// <summary>
        /// 权限: the host's permission record (null when there is none, which every check refuses).
        /// </summary>
        public static ResPermissions GetPermission()
        {
            return SDKManager.GetPermission();
        }

        /// <summary>
        /// 账户列表
        /// </summary>
        public static List<ResGetAccList> GetAccountList()
        {
            return SDKManager.GetAccountList();
        }

        /// <summary>
        /// 按账户ID获取账户; null when the user has no such account.
        /// </summary>
        public static ResGetAccList GetAccountByID(long aAccountID)
        {
            return GetAccountList().Find(a => a.AccID == aAccountID);
        }

        /// <summary>
        /// 账户登录检查
        /// </summary>
        public static ResLoginStatus CheckClientLoginStatus(long aAccountID, bool aShowDlg)
        {
            return SDKManager.CheckClientLoginStatus(aAccountID, aShowDlg);
        }
        #endregion
    }
}

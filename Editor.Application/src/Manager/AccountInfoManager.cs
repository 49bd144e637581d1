using System;
using Editor.BLL.Factory;
using Editor.Domain;
using Pro.Common;

namespace Editor.Application.Manager
{
    /// <summary>
    /// Refreshes an account's information: the host reloads its account list, then the center
    /// shows the account again.
    /// </summary>
    public class AccountInfoManager
    {
        /// <summary>
        /// aByUser: the user asked for it (the account panel's refresh button).
        /// </summary>
        public static void ToGetInfo(long aAccountID, bool aByUser)
        {
            try
            {
                if (AccountManager.ReloadAccountList != null)
                {
                    AccountManager.ReloadAccountList();
                }
                if (MainManager.CurrentDBKey != null && MyConvert.ToLong(MainManager.CurrentDBKey.Key) == aAccountID)
                {
                    MainManager.ToDisplayCenter(MainManager.CurrentDBKey);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
    }
}

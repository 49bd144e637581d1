// Stand-in for the host program's SDK calls (Privonex.MainSDK): no host program is present, so
// there is no permission record (every licence, purchase, expiry and trial check stays closed),
// the account list is read from Data/AccountList.json under the application folder, the user info
// is empty, and an account's login check answers Success (no sign-in service is rebuilt).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Privonex.MainSDK.Models;
using Pro.PlatformBaidu.Model.LoginModel;

namespace Privonex.MainSDK
{
    public static class SDKManager
    {
        /// <summary>
        /// The account list file: a JSON array of {"AccID":1,"AccName":"...","PA_Name":"..."}.
        /// </summary>
        public static string AccountListFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "AccountList.json");

        /// <summary>
        /// The permission record; the stand-in has none, so every check refuses.
        /// </summary>
        public static ResPermissions GetPermission()
        {
            return null;
        }

        /// <summary>
        /// The accounts of AccountListFile; empty when the file is missing.
        /// </summary>
        public static List<ResGetAccList> GetAccountList()
        {
            if (!File.Exists(AccountListFile))
            {
                return new List<ResGetAccList>();
            }
            return JsonConvert.DeserializeObject<List<ResGetAccList>>(File.ReadAllText(AccountListFile)) ?? new List<ResGetAccList>();
        }

        /// <summary>
        /// The user info: empty.
        /// </summary>
        public static ResGetInfo GetUserInfo()
        {
            return new ResGetInfo();
        }

        /// <summary>
        /// The login check of account aAccountID: Success.
        /// </summary>
        public static ResLoginStatus CheckClientLoginStatus(long aAccountID, bool aShowDlg)
        {
            return new ResLoginStatus { ResultType = LoginResultType.Success };
        }
    }
}

/*
 * Popup showing the limits tied to an account's user level. The constructor fills the limit fields
 * with defaults and stores the database key. On Loaded, the account is looked up by the key's
 * numeric id, and its UserLevel (1 to 4) replaces the defaults. ShowLimits then writes the limits
 * into the labels, and the account name and level are shown. If no account is found, the handler
 * returns before touching any label.
 */
using System;
using System.Windows;
using Editor.BLL.EditorDB;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Model;
using Pro.Common;
using Pro.ExControls.AttachedProperty;
using Pro.ExControls.Windows;

namespace Editor.Application.NoticeWindow
{
    public partial class UserLevelNoticeWindow : PopupWindow
    {
        private DBKey mKey;
        private int mPlanNum;
        private string mKeywordNum;
        private int mNegativeNum;
        private int mExactNegativeNum;
        private string mHistory;
        private int mQueryDays;

        public UserLevelNoticeWindow(DBKey aKey)
        {
            // These defaults match the level 4 values, so an account with a level outside 1 to 4
            // is shown with those limits.
            mPlanNum = 100;
            mKeywordNum = "";
            mNegativeNum = 200;
            mExactNegativeNum = 200;
            mHistory = "";
            mQueryDays = 31;
            InitializeComponent();
            mKey = aKey;
            InitEvents();
        }

        private void InitEvents()
        {
            this.Loaded += new RoutedEventHandler(Window_Loaded);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The account id is carried as text in mKey.Key and converted to a long for the
                // lookup.
                long accountId = MyConvert.ToLong(mKey.Key);
                MAccount account = BAccount.GetByAccountID(mKey, accountId, new SqlColumn[0]);
                if (account == null)
                {
                    return;
                }
                // Example: level 1 gives 300 plans, 400 negatives, 800 exact negatives and 91
                // query days, while level 2 gives 100, 300, 600 and 61. Levels 3 and 4 differ only
                // in exact negatives, 400 against 200.
                switch (account.UserLevel)
                {
                    case 1:
                        mPlanNum = 300;
                        mKeywordNum = "";
                        mNegativeNum = 400;
                        mExactNegativeNum = 800;
                        mHistory = "";
                        mQueryDays = 91;
                        break;
                    case 2:
                        mPlanNum = 100;
                        mKeywordNum = "";
                        mNegativeNum = 300;
                        mExactNegativeNum = 600;
                        mHistory = "";
                        mQueryDays = 61;
                        break;
                    case 3:
                        mPlanNum = 100;
                        mKeywordNum = "";
                        mNegativeNum = 200;
                        mExactNegativeNum = 400;
                        mHistory = "";
                        mQueryDays = 31;
                        break;
                    case 4:
                        mPlanNum = 100;
                        mKeywordNum = "";
                        mNegativeNum = 200;
                        mExactNegativeNum = 200;
                        mHistory = "";
                        mQueryDays = 31;
                        break;
                }
                // Limits are written before the name and level, so if a later step throws, the
                // limits stay shown and the exception is logged.
                ShowLimits();
                Label_Name.Content = account.Name;
                // The numeric UserLevel is passed straight to ExLabel.SetQuality on the level
                // label.
                ExLabel.SetQuality(Lable_UserLevel, account.UserLevel);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// Each label formats one field, except mHistory, which is assigned as is.
        /// </summary>
        private void ShowLimits()
        {
            Label_PlanNum.Text = string.Format("", mPlanNum);
            Label_KeywordNum.Text = string.Format("", mKeywordNum);
            Label_NegativeNum.Text = string.Format("", mNegativeNum);
            Label_ExactNegativeNum.Text = string.Format("", mExactNegativeNum);
            Label_HistoryNum.Text = mHistory;
            Label_QueryDate.Text = string.Format("", mQueryDays);
        }
    }
}

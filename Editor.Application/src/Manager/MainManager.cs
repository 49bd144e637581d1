using System;
using Editor.Application.MainWindow;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.Setting;

namespace Editor.Application.Manager
{
    /// <summary>
    /// Joins the editor window's parts: loads the settings, holds the current account's key, and
    /// refreshes the title, tree and center when the account or its data changes. Workers call
    /// ToDisplayCenter/ToDisplayTree from their own thread; the controls are updated on theirs.
    /// </summary>
    public class MainManager
    {
        private static EditorWindow mWindow;

        /// <summary>
        /// The open account's EditorDB key; null while no account is chosen.
        /// </summary>
        public static DBKey CurrentDBKey { get; private set; }

        /// <summary>
        /// Loads the saved settings of user aUserIndex ("" keeps the current user) into the configs.
        /// </summary>
        public static void ToLoadConfig(string aUserIndex)
        {
            if (!string.IsNullOrEmpty(aUserIndex))
            {
                DBKey.UserIndex = aUserIndex;
            }
            OnlineConfig.Upload = EditorSettingManager.LoadUploadSetting();
            EditorConfigSetting setting = EditorSettingManager.LoadEditorConfigSetting();
            EditorConfig.DefaultSortType = setting.DefaultSortType;
            EditorConfig.IgnoreRepeatCheck = EditorConfig.IgnoreValidate = setting.IgnoreValidate;
        }

        /// <summary>
        /// Holds the window and joins its tree to its center.
        /// </summary>
        public static void ToInitControl(EditorWindow aWindow)
        {
            mWindow = aWindow;
            aWindow.MyNavigationTree.NodeSelected += aWindow.MyCenterGrid.ToSetScope;
        }

        /// <summary>
        /// Shows the current account in the title, tree and center.
        /// </summary>
        public static void ToLoadControlData()
        {
            if (mWindow == null) return;
            mWindow.MyAccountTitle.ToLoadData(CurrentDBKey);
            mWindow.MyNavigationTree.ToLoadData(CurrentDBKey);
            mWindow.MyCenterGrid.ToLoadData(CurrentDBKey);
        }

        /// <summary>
        /// Opens account aAccountID (chosen in the account title).
        /// </summary>
        public static void ToSelectAccount(long aAccountID)
        {
            CurrentDBKey = new DBKey { DBType = EDBType.EditorDB, Key = aAccountID.ToString() };
            ToLoadControlData();
        }

        /// <summary>
        /// Reloads the center's rows and edit panel when aKey is the open account.
        /// </summary>
        public static void ToDisplayCenter(DBKey aKey)
        {
            if (IsCurrent(aKey))
            {
                Invoke(() => mWindow.MyCenterGrid.ToRefresh());
            }
        }

        /// <summary>
        /// Reloads the tree when aKey is the open account.
        /// </summary>
        public static void ToDisplayTree(DBKey aKey)
        {
            if (IsCurrent(aKey))
            {
                Invoke(() => mWindow.MyNavigationTree.ToLoadData(CurrentDBKey));
            }
        }

        /// <summary>
        /// Shows the center's rows under aType's row aUuid when aKey is the open account.
        /// </summary>
        public static void ToDisplayScope(DBKey aKey, EDataType aType, long aUuid)
        {
            if (IsCurrent(aKey))
            {
                Invoke(() => mWindow.MyCenterGrid.ToSetScope(aType, aUuid));
            }
        }

        /// <summary>
        /// Reloads the account report when aKey is the open account.
        /// </summary>
        public static void ToDisplayReport(DBKey aKey)
        {
            if (IsCurrent(aKey))
            {
                Invoke(() => mWindow.MyCenterGrid.ToRefreshReport());
            }
        }

        /// <summary>
        /// Runs aAction on the window's thread when a window is open. Only this method and the
        /// actions name the window, so the workers' calls above load no WPF type while none is.
        /// </summary>
        private static void Invoke(Action aAction)
        {
            if (mWindow != null)
            {
                InvokeHelper.Invoke(mWindow, aAction);
            }
        }

        private static bool IsCurrent(DBKey aKey)
        {
            return aKey != null && CurrentDBKey != null && aKey.ToString() == CurrentDBKey.ToString();
        }
    }
}

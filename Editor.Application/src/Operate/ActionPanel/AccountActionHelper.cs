/*
 * Connects the upload button of an AccountAction panel to the plan-list upload. The constructor
 * stores the panel and then subscribes to its Button_Upload click. Each click runs
 * CheckManager.GeneralCheck and, only if that passes and MainManager.CurrentDBKey is set, hands
 * that key to UploadCommand.PlanList. Every step catches and logs its own exceptions, so a failure
 * never reaches the caller or the UI.
 */
using System.Windows;

using Editor.Application.Command;
using Editor.Application.Manager;

using Pro.ExControls.Windows;
using System;

using Editor.BLL.EditorDB;
using Editor.Domain;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Editor.Domain.EditorDB;


namespace Editor.Application.Operate.ActionPanel
{
    /// <summary>
    /// 左侧账户操作面板辅助类
    /// </summary>
    public class AccountActionHelper
    {
        /// <summary>
        /// Panel whose button is wired; assigned in the constructor before Init runs, since Init
        /// dereferences it.
        /// </summary>
        private AccountAction mControl;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AccountActionHelper(AccountAction aControl)
        {
            try
            {
                mControl = aControl;

                Init();
            }
            catch (Exception E)
            {
                LogHelper.Print.Error(E);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                this.mControl.Button_Upload.Click += new RoutedEventHandler(this.Button_Upload_Click);
            }
            catch (Exception E)
            {
                LogHelper.Print.Error(E);
            }
        }

        /// <summary>
        /// 上传
        /// </summary>
        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A failed general check ends the click without uploading anything.
                if (!CheckManager.GeneralCheck()) return;

                //账户中的计划列表
                if (MainManager.CurrentDBKey != null)
                {
                    UploadCommand.PlanList(MainManager.CurrentDBKey);
                }

            }
            catch (Exception E)
            {
                LogHelper.Print.Error(E);
            }
        }
    }

}

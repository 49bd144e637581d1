/*
 * Modal notice driven by an ExpiredType case. The constructor stores the case, and Init records a
 * tracking show event, fetches user info through AccountManager and wires the buttons and window
 * dragging. Init then picks a description and a link from the case and the product user type set
 * in EditorConfig. The Go button records a click event, opens the chosen link with Process.Start
 * and closes, while Close and Cancel only close. Exceptions during setup or in Go are logged
 * instead of escaping.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using Editor.BLL.Factory;
using Editor.Domain;
using Editor.Domain.Config;
using Privonex.MainSDK;
using Privonex.MainSDK.Models;
using Privonex.Tracking;
using Privonex.Tracking.model;
using Pro.Common;

namespace Editor.Application.NoticeWindow
{
    public partial class ExpiredNotice : Window
    {
        private ExpiredType mType;
        private string mUrl;
        private string mDesc;
        private int mLeftDays;
        private ResGetInfo mUserInfo;

        /// <summary>
        /// With this overload mLeftDays stays 0, and it is only formatted into the text in the
        /// Left7Days case.
        /// </summary>
        public ExpiredNotice(ExpiredType aType)
        {
            mType = aType;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// This overload suits Left7Days, because it lets mLeftDays be formatted into the
        /// description.
        /// </summary>
        public ExpiredNotice(ExpiredType aType, int aLeftDays)
        {
            mType = aType;
            mLeftDays = aLeftDays;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Handlers are attached here rather than in XAML, so Init must run after
        /// InitializeComponent, once the named buttons exist.
        /// </summary>
        private void Init()
        {
            try
            {
                TrackingManager.Show(EModuleCode.IMenu_HelpCntent, 203L, "", EDepth.Depth_1, "");
                // mUserInfo is read only in the UnPurchased branch, where the user's Mobile is
                // appended to the link.
                mUserInfo = AccountManager.GetUserInfo.Invoke();
                Button_Go.Click += new RoutedEventHandler(ButtonGo_Click);
                Button_Cancel.Click += new RoutedEventHandler(ButtonCancel_Click);
                Button_Close.Click += new RoutedEventHandler(ButtonClose_Click);
                this.MouseMove += new MouseEventHandler(Window_MouseMove);
                // A type outside the three cases leaves mDesc and mUrl unset (null).
                switch (mType)
                {
                    case ExpiredType.UnPurchased:
                        if (EditorConfig.ProductUserType == EProductUserType.ChengxiaoTong)
                        {
                            mDesc = "";
                            mUrl = "";
                        }
                        else
                        {
                            mDesc = "";
                            mUrl = "" + mUserInfo.Mobile;
                        }
                        break;
                    case ExpiredType.IsExpired:
                        if (EditorConfig.ProductUserType == EProductUserType.ChengxiaoTong)
                        {
                            mDesc = "";
                            mUrl = "";
                        }
                        else
                        {
                            mDesc = "";
                            mUrl = "";
                        }
                        break;
                    case ExpiredType.Left7Days:
                        if (EditorConfig.ProductUserType == EProductUserType.ChengxiaoTong)
                        {
                            mDesc = string.Format("", mLeftDays);
                            mUrl = "";
                        }
                        else
                        {
                            mDesc = string.Format("", mLeftDays);
                            mUrl = "";
                        }
                        break;
                }
                TextBlock_Desc.Text = mDesc;
            }
            catch (Exception ex)
            {
                // A failure stops setup at that step. Handlers attached before it stay attached,
                // and the constructor still completes.
                LogHelper.Print.Error("", ex);
            }
        }

        /// <summary>
        /// WPF's DragMove throws unless the left button is down, hence the check before moving the
        /// window.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.MouseDevice.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ButtonGo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.Click(EModuleCode.IMenu_HelpCntent, 204L, "", EDepth.Depth_0, "");
                // Close runs only if Process.Start succeeds. Otherwise the error is logged and the
                // notice stays open.
                Process.Start(mUrl);
                Close();
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error("", ex);
            }
        }
    }
}

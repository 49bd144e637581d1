/*
 * Notice window chosen by a PermissionType together with a permission object. Init records a
 * tracking show event, wires the buttons and picks a description and a link for the type. The
 * constructor wires window dragging only after Init. Only the IFZ and CC cases format a value from
 * the permission object into the text. Go records a click event, opens the link and closes, while
 * Close and Cancel only close.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using Editor.Domain;
using Privonex.MainSDK.Models;
using DetailPermission = Privonex.MainSDK.Models.DetailPermission;
using Privonex.Tracking;
using Privonex.Tracking.model;
using Pro.Common;

namespace Editor.Application.NoticeWindow
{
    public partial class PermissionNotice : Window
    {
        private PermissionType mType;
        private DetailPermission.PermissionBaiduEdit mPermission;
        private string mUrl;
        private string mDesc;

        public PermissionNotice(PermissionType aType, DetailPermission.PermissionBaiduEdit aPermission)
        {
            mPermission = aPermission;
            // A null permission is replaced by a new instance, so Init can read IFZ and CC without
            // a null check.
            if (mPermission == null)
            {
                mPermission = new DetailPermission.PermissionBaiduEdit();
            }
            mType = aType;
            InitializeComponent();
            Init();
            // Dragging is wired after Init, so it is attached even when Init's body throws,
            // because Init logs the error and returns.
            this.MouseMove += new MouseEventHandler(Window_MouseMove);
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.MouseDevice.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void Init()
        {
            try
            {
                TrackingManager.Show(EModuleCode.IMenu_HelpCntent, 205L, "", EDepth.Depth_1, "");
                Button_Go.Click += new RoutedEventHandler(ButtonGo_Click);
                Button_Cancel.Click += new RoutedEventHandler(ButtonCancel_Click);
                Button_Close.Click += new RoutedEventHandler(ButtonClose_Click);
                // A type not listed here leaves mDesc and mUrl null.
                switch (mType)
                {
                    case PermissionType.IFZ:
                        // IFZ and CC are the only cases whose description takes an argument from
                        // mPermission. The others call string.Format with the format string alone.
                        mDesc = string.Format("", mPermission.IFZ);
                        mUrl = "";
                        break;
                    case PermissionType.ITQH:
                        mDesc = string.Format("");
                        mUrl = "";
                        break;
                    case PermissionType.ITBD:
                        mDesc = string.Format("");
                        mUrl = "";
                        break;
                    case PermissionType.ITSG:
                        mDesc = string.Format("");
                        mUrl = "";
                        break;
                    case PermissionType.ITSM:
                        mDesc = string.Format("");
                        mUrl = "";
                        break;
                    case PermissionType.CC:
                        mDesc = string.Format("", mPermission.CC);
                        mUrl = "";
                        break;
                    case PermissionType.BT:
                        mDesc = string.Format("");
                        mUrl = "";
                        break;
                    case PermissionType.DA:
                        mDesc = string.Format("");
                        mUrl = "";
                        break;
                }
                TextBlock_Desc.Text = mDesc;
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so the constructor returns normally.
                LogHelper.Print.Error("", ex);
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
                TrackingManager.Click(EModuleCode.IMenu_HelpCntent, 206L, "", EDepth.Depth_0, "");
                // Close runs only when Process.Start succeeds. Otherwise the failure is logged and
                // the window stays open.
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

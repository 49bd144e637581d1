/*
 * Hosts the main editor view. The constructor loads configuration and then initialises child
 * controls through MainManager. Once the control is loaded, it fills control data and shows the
 * account navigation and logo only for the normal logon way.
 */
using Editor.Application.Operate.ActionPanel;
using log4net;
using Pro.Common;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Editor.Application.MainWindow
{
    /// <summary>
    /// EditorWindow.xaml 的交互逻辑
    /// </summary>
    public partial class EditorWindow : UserControl
    {
        private const string ClassName = "EditorWindow";

        public EditorWindow()
        {
            try
            {
                InitializeComponent();

                // Runs before ToInitControl and before Loaded is hooked, so a failure here is
                // logged and the Loaded handler is never attached.
                Editor.Application.Manager.MainManager.ToLoadConfig("");

                Editor.Application.Manager.MainManager.ToInitControl(this);

                base.Loaded += new RoutedEventHandler(EditorWindow_Loaded);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(LogName.Print.ToString()).Error(ClassName, ex);
            }
        }

        void EditorWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Unlike the constructor, this handler has no catch, so an exception here propagates
            // out of the Loaded event.
            Editor.Application.Manager.MainManager.ToLoadControlData();

            //仅在此登录方式下显示导航（账户列表）以及Logo信息
            if (Editor.Domain.Config.EditorConfig.LogonWayType == Privonex.MainSDK.Enums.ELogonWayType.Normal)
            {
                this.Border_Left.Visibility = Visibility.Visible;
                this.Image_Logo.Visibility = Visibility.Visible;
            }
            else
            {
                // Collapsed rather than Hidden, so the left border and logo also give up their
                // layout space.
                this.Border_Left.Visibility = Visibility.Collapsed;
                this.Image_Logo.Visibility = Visibility.Collapsed;
            }
        }
    }
}

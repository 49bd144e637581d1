/*
 * Bindable row for the local plan list: plan id and name, online status and local download status,
 * each with a separate display text, plus a professional-report selection flag. Every setter
 * stores its value and then raises PropertyChanged with the property's name. Copy refreshes a row
 * from another instance through the setters, so bound views update.
 */
using Editor.Domain.CommEnum;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace Editor.Domain.Common.Download
{
    /// <summary>
    /// 获取本地计划列表 数据对象
    /// </summary>
    public class DownloadViewModel : INotifyPropertyChanged
    {
        private long id;

        /// <summary>
        /// 计划ID
        /// </summary>
        public long ID
        {
            get { return id; }
            set { id = value; NotifyPropertyChanged(nameof(ID)); }
        }

        private string name;

        /// <summary>
        /// 计划名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; NotifyPropertyChanged(nameof(Name)); }
        }

        private string vOnlineStatus;

        /// <summary>
        /// 账户 网络状态 显示文本
        /// </summary>
        public string VOnlineStatus
        {
            get { return vOnlineStatus; }
            set { vOnlineStatus = value; NotifyPropertyChanged(nameof(VOnlineStatus)); }
        }

        /// <summary>
        /// The enum and VOnlineStatus are set separately; nothing here keeps the text matching the
        /// status.
        /// </summary>
        private EOnlineStatus onlineStatus;

        /// <summary>
        /// 账户 网络状态
        /// </summary>
        public EOnlineStatus OnlineStatus
        {
            get { return onlineStatus; }
            set { onlineStatus = value; NotifyPropertyChanged(nameof(OnlineStatus)); }
        }

        /// <summary>
        /// Paired with VLocal in the same way; the two are set independently.
        /// </summary>
        private EPlanDownloadStatus local;

        /// <summary>
        /// 账户 本地状态
        /// </summary>
        public EPlanDownloadStatus Local
        {
            get { return local; }
            set { local = value; NotifyPropertyChanged(nameof(Local)); }
        }

        private string vLocal;

        /// <summary>
        /// 账户 本地状态 显示文本
        /// </summary>
        public string VLocal
        {
            get { return vLocal; }
            set { vLocal = value; NotifyPropertyChanged(nameof(VLocal)); }
        }

        /// <summary>
        /// Copy does not transfer this flag, so a row keeps its own selection when refreshed from
        /// another instance.
        /// </summary>
        private bool proSelected;

        /// <summary>
        /// 专业报表 选中
        /// </summary>
        public bool ProSelected
        {
            get { return proSelected; }
            set { proSelected = value; NotifyPropertyChanged(nameof(ProSelected)); }
        }

        /// <summary>
        /// 浅拷贝对象
        /// </summary>
        public void Copy(DownloadViewModel aSource)
        {
            // A null source is ignored and the current values stay.
            if (aSource != null)
            {
                // Each assignment goes through the setter, so six notifications fire in this
                // order.
                this.ID = aSource.ID;
                this.Name = aSource.Name;
                this.OnlineStatus = aSource.OnlineStatus;
                this.VOnlineStatus = aSource.VOnlineStatus;
                this.Local = aSource.Local;
                this.VLocal = aSource.VLocal;
            }
        }
        #region 属性变化通知
        /// <summary>
        /// 属性变化通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 触发属性改变 通知
        /// </summary>
        public void NotifyPropertyChanged(String info)
        {
            // Guards against raising the event when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}

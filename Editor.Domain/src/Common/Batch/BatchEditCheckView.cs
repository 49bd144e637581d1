/*
 * Bindable summary row for batch-edit validation, showing a data type, its display name, a record
 * count and the visibility of a button. Each setter stores its value and then raises
 * PropertyChanged with that property's name, so WPF bindings refresh. The same file defines
 * BatchEditCheckBase, the shared type, message and line of a single check entry, which
 * BatchEditCheckItem extends with plan, group and item ids.
 */
using Editor.Domain.CommEnum;
using System;
using System.ComponentModel;
using System.Windows;

namespace Editor.Domain.Common.Batch
{
    /// <summary>
    /// 批量编辑 数据校验 视图
    /// </summary>
    public class BatchEditCheckView : INotifyPropertyChanged
    {
        private Visibility buttonVisibility;
        private long count;
        private EBatchDataType dataType;
        private string dataTypeName;

        /// <summary>
        /// 按钮可见性
        /// </summary>
        public Visibility ButtonVisibility
        {
            get { return buttonVisibility; }
            // Notification is raised even when the new value equals the old one.
            set { buttonVisibility = value; NotifyPropertyChanged(nameof(ButtonVisibility)); }
        }
        /// <summary>
        /// 记录数量
        /// </summary>
        public long Count
        {
            get { return count; }
            set { count = value; NotifyPropertyChanged(nameof(Count)); }
        }
        /// <summary>
        /// 数据类型
        /// </summary>
        public virtual EBatchDataType DataType
        {
            get { return dataType; }
            set { dataType = value; NotifyPropertyChanged(nameof(DataType)); }
        }
        /// <summary>
        /// 数据类型
        /// </summary>
        public virtual string DataTypeName
        {
            get { return dataTypeName; }
            set { dataTypeName = value; NotifyPropertyChanged(nameof(DataTypeName)); }
        }

        /// <summary>
        /// Backing fields are set directly, so no change notifications fire during construction;
        /// Count starts at 0.
        /// </summary>
        public BatchEditCheckView()
        {
            buttonVisibility = System.Windows.Visibility.Collapsed;
            dataType = EBatchDataType.Ignore;
            dataTypeName = string.Empty;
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
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }

    /// <summary>
    /// 批量编辑审核 基础对象
    /// </summary>
    public class BatchEditCheckBase
    {
        /// <summary>
        /// Public field, so assigning it raises no notification.
        /// </summary>
        public EBatchDataType DataType;
        /// <summary>
        /// 审核信息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 行号
        /// </summary>
        public long Line { get; set; }

        /// <summary>
        /// Ignore is the default type; Message starts null and Line starts at 0.
        /// </summary>
        public BatchEditCheckBase()
        {
            DataType = EBatchDataType.Ignore;
        }
    }
}

/*
 * Holds one account daily report row, identified by ReportDate and DeviceType as Primarykey lists.
 * Public setters store the value and raise PropertyChanged with the property name. Copy goes
 * through those setters, raising one notification per field. The SqlSet and SqlGet methods work on
 * the backing fields directly, without notifications, and convert between boxed column values and
 * field types. DeviceType travels as a short in both directions.
 */
using Editor.Domain.CommEnum;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Editor.Domain.EditorReport
{
    /// <summary>
    /// The account's daily report row, per report date and device.
    /// Public setters notify the user interface; the Sql methods read and write the fields
    /// without notifications, for database mapping.
    /// </summary>
    public class JW_AccountDailyRpt : INotifyPropertyChanged
    {
        private long _Click;
        private double _Cost;
        private long _Impression;
        private double _Cpc;
        private double _Ctr;
        private double _Cpm;
        private DateTime _ReportDate;
        private EDeviceType _DeviceType;
        private DateTime _LastUpdateTime;

        /// <summary>
        /// Both dates start at the local time of creation until they are set.
        /// </summary>
        public JW_AccountDailyRpt()
        {
            _ReportDate = DateTime.Now;
            _LastUpdateTime = DateTime.Now;
        }

        /// <summary>
        /// Static readonly, so it is fixed once the type is initialized.
        /// </summary>
        public static readonly string TableName = "JW_AccountDailyRpt";

        /// <summary>
        /// A row is identified by its report date together with its device type, in that order.
        /// </summary>
        public static readonly List<string> Primarykey = new List<string>
        { "ReportDate", "DeviceType" };

        /// <summary>
        /// Each setter raises PropertyChanged even when the new value equals the old one.
        /// </summary>
        public virtual long Click { get { return _Click; } set { _Click = value; NotifyPropertyChanged("Click"); } }
        public virtual double Cost { get { return _Cost; } set { _Cost = value; NotifyPropertyChanged("Cost"); } }
        public virtual long Impression { get { return _Impression; } set { _Impression = value; NotifyPropertyChanged("Impression"); } }
        public virtual double Cpc { get { return _Cpc; } set { _Cpc = value; NotifyPropertyChanged("Cpc"); } }
        public virtual double Ctr { get { return _Ctr; } set { _Ctr = value; NotifyPropertyChanged("Ctr"); } }
        public virtual double Cpm { get { return _Cpm; } set { _Cpm = value; NotifyPropertyChanged("Cpm"); } }
        public virtual DateTime ReportDate { get { return _ReportDate; } set { _ReportDate = value; NotifyPropertyChanged("ReportDate"); } }
        public virtual EDeviceType DeviceType { get { return _DeviceType; } set { _DeviceType = value; NotifyPropertyChanged("DeviceType"); } }
        public virtual DateTime LastUpdateTime { get { return _LastUpdateTime; } set { _LastUpdateTime = value; NotifyPropertyChanged("LastUpdateTime"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with info as the property name; nothing happens when no handler
        /// is attached.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>从源实体复制到当前对象</summary>
        public virtual void Copy(JW_AccountDailyRpt aSource)
        {
            // A null source leaves this object untouched and raises nothing.
            if (aSource == null)
                return;
            // Assigning through the public setters raises nine PropertyChanged events, one per
            // property, even for equal values.
            Click = aSource.Click;
            Cost = aSource.Cost;
            Impression = aSource.Impression;
            Cpc = aSource.Cpc;
            Ctr = aSource.Ctr;
            Cpm = aSource.Cpm;
            ReportDate = aSource.ReportDate;
            DeviceType = aSource.DeviceType;
            LastUpdateTime = aSource.LastUpdateTime;
        }

        /// <summary>
        /// An unboxing cast, so value must be a boxed long. A boxed int throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public virtual void SqlSetClick(object value) { _Click = (long)value; }
        /// <summary>
        /// value must be a boxed double exactly; a boxed float or decimal throws
        /// InvalidCastException.
        /// </summary>
        public virtual void SqlSetCost(object value) { _Cost = (double)value; }
        public virtual void SqlSetImpression(object value) { _Impression = (long)value; }
        public virtual void SqlSetCpc(object value) { _Cpc = (double)value; }
        public virtual void SqlSetCtr(object value) { _Ctr = (double)value; }
        public virtual void SqlSetCpm(object value) { _Cpm = (double)value; }
        /// <summary>
        /// value must be a boxed DateTime; a string throws InvalidCastException.
        /// </summary>
        public virtual void SqlSetReportDate(object value) { _ReportDate = (DateTime)value; }
        /// <summary>
        /// Two steps: unbox as short, then convert to EDeviceType. value must be a boxed short,
        /// e.g. (short)1 gives the member whose value is 1, and a boxed int or long throws
        /// InvalidCastException.
        /// </summary>
        public virtual void SqlSetDeviceType(object value) { _DeviceType = (EDeviceType)(short)value; }
        public virtual void SqlSetLastUpdateTime(object value) { _LastUpdateTime = (DateTime)value; }

        /// <summary>
        /// The getters read the fields without notifications, as counterparts to the SqlSet
        /// methods.
        /// </summary>
        public virtual long SqlGetClick() { return _Click; }
        public virtual double SqlGetCost() { return _Cost; }
        public virtual long SqlGetImpression() { return _Impression; }
        public virtual double SqlGetCpc() { return _Cpc; }
        public virtual double SqlGetCtr() { return _Ctr; }
        public virtual double SqlGetCpm() { return _Cpm; }
        public virtual DateTime SqlGetReportDate() { return _ReportDate; }
        /// <summary>
        /// Returns a short, the width SqlSetDeviceType unboxes, so a value read here and handed
        /// back to SqlSetDeviceType round-trips.
        /// </summary>
        public virtual short SqlGetDeviceType() { return (short)_DeviceType; }
        public virtual DateTime SqlGetLastUpdateTime() { return _LastUpdateTime; }
    }
}

/*
 * Holds one keyword report row (plan, group, word, counters, rates, report date, device type and
 * positions) and gives two ways to reach its state. The public properties raise PropertyChanged on
 * every set, so listeners see each change. The SqlSet/SqlGet methods read and write the backing
 * fields directly and raise no events. Copy pulls all seventeen values from another instance
 * through the properties. TableName and Primarykey give the table name and its three-column key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Editor.Domain.CommEnum;

namespace Editor.Domain.EditorReport
{
    /// <summary>
    /// Every property is virtual, and so are Copy and the Sql accessors, so a subclass can override
    /// any of them; NotifyPropertyChanged is not virtual.
    /// </summary>
    public class JW_KeywordRpt : INotifyPropertyChanged
    {
        /// <summary>
        /// The properties and the SqlSet/SqlGet methods share these fields as their only store, so
        /// a value written through SqlSet shows up in the getters at once but raises no change
        /// event.
        /// </summary>
        private long _ID;
        private long _PlanID;
        private string _PlanName;
        private long _GroupID;
        private string _GroupName;
        private string _Word;
        /// <summary>
        /// SqlSetClick and the other long setters unbox straight to long, so the object must be a
        /// boxed long; a boxed int or a null throws.
        /// </summary>
        private long _Click;
        private double _Cost;
        private long _Impression;
        private double _Cpc;
        private double _Ctr;
        private double _Cpm;
        private DateTime _ReportDate;
        /// <summary>
        /// Held as the enum in memory. SqlGetDeviceType returns it as a short, and SqlSetDeviceType
        /// reads it back from a boxed short.
        /// </summary>
        private EDeviceType _DeviceType;
        private DateTime _LastUpdateTime;
        private double _AvgPosition;
        private double _MobileAvgPosition;

        /// <summary>
        /// A new row starts with empty strings rather than null for its three text fields, zero for
        /// every number, the enum's zero value for DeviceType, and the current local time for both
        /// dates.
        /// </summary>
        public JW_KeywordRpt()
        {
            _PlanName = String.Empty;
            _GroupName = String.Empty;
            _Word = String.Empty;

            // DateTime.Now is read twice, so the two dates are not guaranteed to be equal; both
            // are local time, not UTC.
            _ReportDate = DateTime.Now;
            _LastUpdateTime = DateTime.Now;
        }

        public static readonly string TableName = "JW_KeywordRpt";

        /// <summary>
        /// ReportDate and DeviceType join ID in the key, so one ID can have one row per date and
        /// device; for example, ID 5 on one date can appear once for each device type. The names
        /// match the property names exactly.
        /// </summary>
        public static readonly List<string> Primarykey = new List<string>
        { "ID", "ReportDate", "DeviceType" };

        /// <summary>
        /// Each setter stores the value and raises PropertyChanged unconditionally, even when the
        /// new value equals the old one, so assigning the same value twice gives two events.
        /// </summary>
        public virtual long ID { get { return _ID; } set { _ID = value; NotifyPropertyChanged("ID"); } }
        public virtual long PlanID { get { return _PlanID; } set { _PlanID = value; NotifyPropertyChanged("PlanID"); } }
        public virtual string PlanName { get { return _PlanName; } set { _PlanName = value; NotifyPropertyChanged("PlanName"); } }
        public virtual long GroupID { get { return _GroupID; } set { _GroupID = value; NotifyPropertyChanged("GroupID"); } }
        public virtual string GroupName { get { return _GroupName; } set { _GroupName = value; NotifyPropertyChanged("GroupName"); } }
        public virtual string Word { get { return _Word; } set { _Word = value; NotifyPropertyChanged("Word"); } }
        public virtual long Click { get { return _Click; } set { _Click = value; NotifyPropertyChanged("Click"); } }
        public virtual double Cost { get { return _Cost; } set { _Cost = value; NotifyPropertyChanged("Cost"); } }
        public virtual long Impression { get { return _Impression; } set { _Impression = value; NotifyPropertyChanged("Impression"); } }
        public virtual double Cpc { get { return _Cpc; } set { _Cpc = value; NotifyPropertyChanged("Cpc"); } }
        public virtual double Ctr { get { return _Ctr; } set { _Ctr = value; NotifyPropertyChanged("Ctr"); } }
        public virtual double Cpm { get { return _Cpm; } set { _Cpm = value; NotifyPropertyChanged("Cpm"); } }
        public virtual DateTime ReportDate { get { return _ReportDate; } set { _ReportDate = value; NotifyPropertyChanged("ReportDate"); } }
        public virtual EDeviceType DeviceType { get { return _DeviceType; } set { _DeviceType = value; NotifyPropertyChanged("DeviceType"); } }
        public virtual DateTime LastUpdateTime { get { return _LastUpdateTime; } set { _LastUpdateTime = value; NotifyPropertyChanged("LastUpdateTime"); } }
        public virtual double AvgPosition { get { return _AvgPosition; } set { _AvgPosition = value; NotifyPropertyChanged("AvgPosition"); } }
        public virtual double MobileAvgPosition { get { return _MobileAvgPosition; } set { _MobileAvgPosition = value; NotifyPropertyChanged("MobileAvgPosition"); } }

        /// <summary>
        /// Null while no handler is attached, which is why NotifyPropertyChanged checks before
        /// raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so outside code can also raise a notice for any name, even one that is not a
        /// property; the name is not checked.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>从源实体复制到当前对象</summary>
        public virtual void Copy(JW_KeywordRpt aSource)
        {
            // A null source leaves this row untouched and raises nothing, rather than throwing.
            if (aSource == null)
                return;
            // Values go through the property setters, not the fields, so Copy raises seventeen
            // PropertyChanged events in this order, even for values that already match.
            ID = aSource.ID;
            PlanID = aSource.PlanID;
            PlanName = aSource.PlanName;
            GroupID = aSource.GroupID;
            GroupName = aSource.GroupName;
            Word = aSource.Word;
            Click = aSource.Click;
            Cost = aSource.Cost;
            Impression = aSource.Impression;
            Cpc = aSource.Cpc;
            Ctr = aSource.Ctr;
            Cpm = aSource.Cpm;
            // ReportDate and DeviceType are copied along with ID, so after Copy this row carries
            // the source's full primary key.
            ReportDate = aSource.ReportDate;
            DeviceType = aSource.DeviceType;
            LastUpdateTime = aSource.LastUpdateTime;
            AvgPosition = aSource.AvgPosition;
            MobileAvgPosition = aSource.MobileAvgPosition;
        }

        /// <summary>设置[Sql.ID]的值 </summary>
        public virtual void SqlSetID(object value) { _ID = (long)value; }
        /// <summary>设置[Sql.PlanID]的值 </summary>
        public virtual void SqlSetPlanID(object value) { _PlanID = (long)value; }
        /// <summary>设置[Sql.PlanName]的值 </summary>
        public virtual void SqlSetPlanName(object value) { _PlanName = (string)value; }
        /// <summary>设置[Sql.GroupID]的值 </summary>
        public virtual void SqlSetGroupID(object value) { _GroupID = (long)value; }
        /// <summary>设置[Sql.GroupName]的值 </summary>
        public virtual void SqlSetGroupName(object value) { _GroupName = (string)value; }
        /// <summary>设置[Sql.Word]的值 </summary>
        public virtual void SqlSetWord(object value) { _Word = (string)value; }
        /// <summary>设置[Sql.Click]的值 </summary>
        public virtual void SqlSetClick(object value) { _Click = (long)value; }
        /// <summary>设置[Sql.Cost]的值 </summary>
        public virtual void SqlSetCost(object value) { _Cost = (double)value; }
        /// <summary>设置[Sql.Impression]的值 </summary>
        public virtual void SqlSetImpression(object value) { _Impression = (long)value; }
        /// <summary>设置[Sql.Cpc]的值 </summary>
        public virtual void SqlSetCpc(object value) { _Cpc = (double)value; }
        /// <summary>设置[Sql.Ctr]的值 </summary>
        public virtual void SqlSetCtr(object value) { _Ctr = (double)value; }
        /// <summary>设置[Sql.Cpm]的值 </summary>
        public virtual void SqlSetCpm(object value) { _Cpm = (double)value; }
        /// <summary>设置[Sql.ReportDate]的值 </summary>
        public virtual void SqlSetReportDate(object value) { _ReportDate = (DateTime)value; }
        /// <summary>设置[Sql.DeviceType]的值 </summary>
        public virtual void SqlSetDeviceType(object value) { _DeviceType = (EDeviceType)(short)value; }
        /// <summary>设置[Sql.LastUpdateTime]的值 </summary>
        public virtual void SqlSetLastUpdateTime(object value) { _LastUpdateTime = (DateTime)value; }
        /// <summary>设置[Sql.AvgPosition]的值 </summary>
        public virtual void SqlSetAvgPosition(object value) { _AvgPosition = (double)value; }
        /// <summary>设置[Sql.MobileAvgPosition]的值 </summary>
        public virtual void SqlSetMobileAvgPosition(object value) { _MobileAvgPosition = (double)value; }

        /// <summary>获取[Sql.ID]的值 </summary>
        public virtual long SqlGetID() { return _ID; }
        /// <summary>获取[Sql.PlanID]的值 </summary>
        public virtual long SqlGetPlanID() { return _PlanID; }
        /// <summary>获取[Sql.PlanName]的值 </summary>
        public virtual string SqlGetPlanName() { return _PlanName; }
        /// <summary>获取[Sql.GroupID]的值 </summary>
        public virtual long SqlGetGroupID() { return _GroupID; }
        /// <summary>获取[Sql.GroupName]的值 </summary>
        public virtual string SqlGetGroupName() { return _GroupName; }
        /// <summary>获取[Sql.Word]的值 </summary>
        public virtual string SqlGetWord() { return _Word; }
        /// <summary>获取[Sql.Click]的值 </summary>
        public virtual long SqlGetClick() { return _Click; }
        /// <summary>获取[Sql.Cost]的值 </summary>
        public virtual double SqlGetCost() { return _Cost; }
        /// <summary>获取[Sql.Impression]的值 </summary>
        public virtual long SqlGetImpression() { return _Impression; }
        /// <summary>获取[Sql.Cpc]的值 </summary>
        public virtual double SqlGetCpc() { return _Cpc; }
        /// <summary>获取[Sql.Ctr]的值 </summary>
        public virtual double SqlGetCtr() { return _Ctr; }
        /// <summary>获取[Sql.Cpm]的值 </summary>
        public virtual double SqlGetCpm() { return _Cpm; }
        /// <summary>获取[Sql.ReportDate]的值 </summary>
        public virtual DateTime SqlGetReportDate() { return _ReportDate; }
        /// <summary>获取[Sql.DeviceType]的值 </summary>
        public virtual short SqlGetDeviceType() { return (short)_DeviceType; }
        /// <summary>获取[Sql.LastUpdateTime]的值 </summary>
        public virtual DateTime SqlGetLastUpdateTime() { return _LastUpdateTime; }
        /// <summary>获取[Sql.AvgPosition]的值 </summary>
        public virtual double SqlGetAvgPosition() { return _AvgPosition; }
        /// <summary>获取[Sql.MobileAvgPosition]的值 </summary>
        public virtual double SqlGetMobileAvgPosition() { return _MobileAvgPosition; }
    }
}

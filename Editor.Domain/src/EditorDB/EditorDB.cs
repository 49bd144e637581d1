/*
 * Defines three row entities for the tables named by their TableName fields: jw_keywordrpt,
 * jw_logrpt and jw_negativeword. Each public property raises PropertyChanged on every assignment,
 * and Copy goes through those setters, so listeners are told about each copied field. The SqlSet
 * methods unbox a raw object straight into the backing field without notifying, while the SqlGet
 * methods read back through the virtual properties. The static TableName and Primarykey fields
 * carry table metadata that is shared by all instances, and the constructors seed default values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using log4net;
using Editor.Domain.CommEnum;


namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// 实体定义
    /// </summary>
    public class JW_KeywordRpt : INotifyPropertyChanged
    {
        /// <summary>
        /// A static readonly field shared by every instance. It names the table without depending
        /// on any object state.
        /// </summary>
        public static readonly string TableName = "jw_keywordrpt";
        /// <summary>
        /// The key is composite, so a row is identified by these three column names together. ID is
        /// not part of it. The field is readonly, but the list itself can still be changed, and any
        /// change is seen by every caller.
        /// </summary>
        public static readonly List<string> Primarykey = new List<string>{"KeywordId",  "ReportDate",  "DeviceType",  };

        private Int64 _ID;
        /// <summary>
        /// 数据字段(ID)
        /// </summary>
        public virtual Int64 ID
        {
            get { return _ID; }
            // The setter has no equality check, so assigning the same value again still raises
            // PropertyChanged.
            set 
            { 
                _ID = value;
                // The string must match the property name exactly, or bound listeners will not
                // refresh this field.
                this.NotifyPropertyChanged("ID");
            }
        }

        private Int64 _Click;
        /// <summary>
        /// 数据字段(Click)
        /// </summary>
        public virtual Int64 Click
        {
            get { return _Click; }
            set 
            { 
                _Click = value;
                this.NotifyPropertyChanged("Click");
            }
        }

        private Double _Cost;
        /// <summary>
        /// 数据字段(Cost)
        /// </summary>
        public virtual Double Cost
        {
            get { return _Cost; }
            set 
            { 
                _Cost = value;
                this.NotifyPropertyChanged("Cost");
            }
        }

        private Int64 _Impression;
        /// <summary>
        /// 数据字段(Impression)
        /// </summary>
        public virtual Int64 Impression
        {
            get { return _Impression; }
            set 
            { 
                _Impression = value;
                this.NotifyPropertyChanged("Impression");
            }
        }

        private Double _Cpc;
        /// <summary>
        /// 数据字段(Cpc)
        /// </summary>
        public virtual Double Cpc
        {
            get { return _Cpc; }
            set 
            { 
                _Cpc = value;
                this.NotifyPropertyChanged("Cpc");
            }
        }

        private Double _Ctr;
        /// <summary>
        /// 数据字段(Ctr)
        /// </summary>
        public virtual Double Ctr
        {
            get { return _Ctr; }
            set 
            { 
                _Ctr = value;
                this.NotifyPropertyChanged("Ctr");
            }
        }

        private Double _Cpm;
        /// <summary>
        /// 数据字段(Cpm)
        /// </summary>
        public virtual Double Cpm
        {
            get { return _Cpm; }
            set 
            { 
                _Cpm = value;
                this.NotifyPropertyChanged("Cpm");
            }
        }

        private DateTime _ReportDate;
        /// <summary>
        /// 数据字段(ReportDate)
        /// </summary>
        public virtual DateTime ReportDate
        {
            get { return _ReportDate; }
            set 
            { 
                _ReportDate = value;
                this.NotifyPropertyChanged("ReportDate");
            }
        }

        private EDeviceType _DeviceType;
        /// <summary>
        /// 数据字段(DeviceType)
        /// </summary>
        public virtual EDeviceType DeviceType
        {
            get { return _DeviceType; }
            set 
            { 
                _DeviceType = value;
                this.NotifyPropertyChanged("DeviceType");
            }
        }

        private Double _AvgPosition;
        /// <summary>
        /// 数据字段(AvgPosition)
        /// </summary>
        public virtual Double AvgPosition
        {
            get { return _AvgPosition; }
            set 
            { 
                _AvgPosition = value;
                this.NotifyPropertyChanged("AvgPosition");
            }
        }

        private Double _MobileAvgPosition;
        /// <summary>
        /// 数据字段(MobileAvgPosition)
        /// </summary>
        public virtual Double MobileAvgPosition
        {
            get { return _MobileAvgPosition; }
            set 
            { 
                _MobileAvgPosition = value;
                this.NotifyPropertyChanged("MobileAvgPosition");
            }
        }

        private DateTime _LastUpdateTime;
        /// <summary>
        /// 数据字段(LastUpdateTime)
        /// </summary>
        public virtual DateTime LastUpdateTime
        {
            get { return _LastUpdateTime; }
            set 
            { 
                _LastUpdateTime = value;
                this.NotifyPropertyChanged("LastUpdateTime");
            }
        }

        /// <summary>
        /// Subscribers receive the property name as a string. Both the setters and Copy raise this
        /// event, but the SqlSet methods do not.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 提交表单有变动
        /// </summary>
        /// <param name="info">通知</param>
        public void NotifyPropertyChanged(string info)
        {
            // When no handler is subscribed the event is null, and this check makes the setter a
            // plain assignment.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        /// <summary>
        /// Copies all twelve fields through the public setters, so one call raises twelve
        /// PropertyChanged events, one per field in this order. A null source returns early and
        /// leaves this instance unchanged.
        /// </summary>
        public virtual void Copy(JW_KeywordRpt aSource)
        {
            if (aSource == null)
                return;
            this.ID = aSource.ID;
            this.Click = aSource.Click;
            this.Cost = aSource.Cost;
            this.Impression = aSource.Impression;
            this.Cpc = aSource.Cpc;
            this.Ctr = aSource.Ctr;
            this.Cpm = aSource.Cpm;
            this.ReportDate = aSource.ReportDate;
            this.DeviceType = aSource.DeviceType;
            this.AvgPosition = aSource.AvgPosition;
            this.MobileAvgPosition = aSource.MobileAvgPosition;
            this.LastUpdateTime = aSource.LastUpdateTime;
        }
        #region Sql_Set
        
        public virtual void SqlSetID(object value)
        {
            // The backing field is written directly, so filling an object from raw values raises
            // no events. This is an unboxing cast: the object must be a boxed Int64. A boxed
            // Int32, a decimal, null or DBNull throws InvalidCastException.
            _ID = (Int64)value;
        }
        
        public virtual void SqlSetClick(object value)
        {
            _Click = (Int64)value;
        }
        
        public virtual void SqlSetCost(object value)
        {
            // The value must be exactly a boxed Double. A boxed Single or decimal is not converted
            // and throws.
            _Cost = (Double)value;
        }
        
        public virtual void SqlSetImpression(object value)
        {
            _Impression = (Int64)value;
        }
        
        public virtual void SqlSetCpc(object value)
        {
            _Cpc = (Double)value;
        }
        
        public virtual void SqlSetCtr(object value)
        {
            _Ctr = (Double)value;
        }
        
        public virtual void SqlSetCpm(object value)
        {
            _Cpm = (Double)value;
        }
        
        public virtual void SqlSetReportDate(object value)
        {
            // The value must be a boxed DateTime. Its Kind is kept as given.
            _ReportDate = (DateTime)value;
        }
        
        public virtual void SqlSetDeviceType(object value)
        {
            // This is a two-step conversion. The value is first unboxed as Int16 and then turned
            // into the enum. For example, a boxed Int16 of 2 becomes the EDeviceType whose
            // underlying value is 2. A boxed Int32 throws, and an Int16 with no named enum member
            // is stored without error.
            _DeviceType = (EDeviceType)(Int16)value;
        }
        
        public virtual void SqlSetAvgPosition(object value)
        {
            _AvgPosition = (Double)value;
        }
        
        public virtual void SqlSetMobileAvgPosition(object value)
        {
            _MobileAvgPosition = (Double)value;
        }
        
        public virtual void SqlSetLastUpdateTime(object value)
        {
            _LastUpdateTime = (DateTime)value;
        }

        #endregion
        
        #region Sql_Get

        public virtual Int64 SqlGetID()
        {
            // Reads through the virtual property rather than the field, so a subclass that
            // overrides the getter changes what is returned here.
            return ID;
        }

        public virtual Int64 SqlGetClick()
        {
            return Click;
        }

        public virtual Double SqlGetCost()
        {
            return Cost;
        }

        public virtual Int64 SqlGetImpression()
        {
            return Impression;
        }

        public virtual Double SqlGetCpc()
        {
            return Cpc;
        }

        public virtual Double SqlGetCtr()
        {
            return Ctr;
        }

        public virtual Double SqlGetCpm()
        {
            return Cpm;
        }

        public virtual DateTime SqlGetReportDate()
        {
            return ReportDate;
        }

        public virtual Int16 SqlGetDeviceType()
        {
            // Mirrors SqlSetDeviceType by turning the enum back into Int16. An enum value outside
            // the Int16 range would be truncated by this cast.
            return (Int16)DeviceType;
        }

        public virtual Double SqlGetAvgPosition()
        {
            return AvgPosition;
        }

        public virtual Double SqlGetMobileAvgPosition()
        {
            return MobileAvgPosition;
        }

        public virtual DateTime SqlGetLastUpdateTime()
        {
            return LastUpdateTime;
        }

        #endregion
        
        /// <summary>
        /// 构造器
        /// </summary>
        public JW_KeywordRpt() : base()
        {
            //此处不能加Log
            ReportDate = DateTime.Now;
            // Both setters run before anyone can subscribe, so no events fire. The two
            // DateTime.Now calls read the local clock separately, so they can differ by a few
            // ticks. New objects carry the current local date and time rather than
            // DateTime.MinValue.
            LastUpdateTime = DateTime.Now;
        }
    }

}

namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// 实体定义
    /// </summary>
    public class JW_LogRpt : INotifyPropertyChanged
    {
        /// <summary>
        /// Table name for the log entity. It is static, so it holds no per-row state.
        /// </summary>
        public static readonly string TableName = "jw_logrpt";
        /// <summary>
        /// The key is ReportDate alone, so each distinct ReportDate value, including its time part,
        /// identifies one row.
        /// </summary>
        public static readonly List<string> Primarykey = new List<string>{"ReportDate", };

        private DateTime _ReportDate;
        /// <summary>
        /// 数据字段(ReportDate)
        /// </summary>
        public virtual DateTime ReportDate
        {
            get { return _ReportDate; }
            set 
            { 
                _ReportDate = value;
                // Raises PropertyChanged on every assignment, including the one made by the
                // constructor before any handler exists.
                this.NotifyPropertyChanged("ReportDate");
            }
        }

        private Int32 _Status;
        /// <summary>
        /// 数据字段(Status)
        /// </summary>
        public virtual Int32 Status
        {
            get { return _Status; }
            set 
            { 
                _Status = value;
                // The setter does not restrict the range, so any Int32 is stored and announced.
                this.NotifyPropertyChanged("Status");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 提交表单有变动
        /// </summary>
        /// <param name="info">通知</param>
        public void NotifyPropertyChanged(string info)
        {
            // Without subscribers, NotifyPropertyChanged does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        /// <summary>
        /// Goes through both setters, so two PropertyChanged events fire in the order ReportDate
        /// then Status. A null source is ignored.
        /// </summary>
        public virtual void Copy(JW_LogRpt aSource)
        {
            if (aSource == null)
                return;
            this.ReportDate = aSource.ReportDate;
            this.Status = aSource.Status;
        }
        #region Sql_Set
        
        public virtual void SqlSetReportDate(object value)
        {
            _ReportDate = (DateTime)value;
        }
        
        public virtual void SqlSetStatus(object value)
        {
            // The value must be a boxed Int32. A boxed Int64 or Int16 throws InvalidCastException
            // instead of being converted.
            _Status = (Int32)value;
        }

        #endregion
        
        #region Sql_Get

        public virtual DateTime SqlGetReportDate()
        {
            return ReportDate;
        }

        public virtual Int32 SqlGetStatus()
        {
            // Returns through the virtual Status property, matching how the other getters read.
            return Status;
        }

        #endregion
        
        /// <summary>
        /// 构造器
        /// </summary>
        public JW_LogRpt() : base()
        {
            //此处不能加Log
            ReportDate = DateTime.Now;
        }
    }

}

namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// 实体定义
    /// </summary>
    public class JW_NegativeWord : INotifyPropertyChanged
    {
        public static readonly string TableName = "jw_negativeword";
        /// <summary>
        /// The single key column is UUID, so Word values may repeat as far as this class is
        /// concerned.
        /// </summary>
        public static readonly List<string> Primarykey = new List<string>{"UUID", };

        private Int64 _UUID;
        /// <summary>
        /// 数据字段(UUID)
        /// </summary>
        public virtual Int64 UUID
        {
            get { return _UUID; }
            set 
            { 
                _UUID = value;
                // The numeric UUID is announced under the name "UUID" like every other property.
                this.NotifyPropertyChanged("UUID");
            }
        }

        private String _Word;
        /// <summary>
        /// 数据字段(Word)
        /// </summary>
        public virtual String Word
        {
            get { return _Word; }
            set 
            { 
                _Word = value;
                // Null is accepted and stored. Only the constructor supplies the empty-string
                // default.
                this.NotifyPropertyChanged("Word");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 提交表单有变动
        /// </summary>
        /// <param name="info">通知</param>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        /// <summary>
        /// A null source returns early. Otherwise UUID and Word are copied through their setters
        /// with two notifications. Word is a string reference, and strings cannot be changed in
        /// place.
        /// </summary>
        public virtual void Copy(JW_NegativeWord aSource)
        {
            if (aSource == null)
                return;
            this.UUID = aSource.UUID;
            this.Word = aSource.Word;
        }
        #region Sql_Set
        
        public virtual void SqlSetUUID(object value)
        {
            // The value must be a boxed Int64, the same rule as the keyword report's ID.
            _UUID = (Int64)value;
        }
        
        public virtual void SqlSetWord(object value)
        {
            // This is a reference cast, not an unboxing. A null value is stored as null,
            // overriding the constructor's empty default, while DBNull or any non-string object
            // throws InvalidCastException.
            _Word = (String)value;
        }

        #endregion
        
        #region Sql_Get

        public virtual Int64 SqlGetUUID()
        {
            return UUID;
        }

        public virtual String SqlGetWord()
        {
            // May return null after SqlSetWord or the Word setter was given null, even though new
            // instances start with an empty string.
            return Word;
        }

        #endregion
        
        /// <summary>
        /// 构造器
        /// </summary>
        public JW_NegativeWord() : base()
        {
            //此处不能加Log
            Word = String.Empty;
        }
    }

}

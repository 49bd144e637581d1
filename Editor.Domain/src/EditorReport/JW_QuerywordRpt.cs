/*
 * Holds one row of the report_jw_querywordrpt table for data binding and for database code. Each
 * public property setter stores its value and then raises PropertyChanged, so a bound view sees
 * every assignment. The SqlSet* methods write the backing fields directly from boxed database
 * values and raise no events. The SqlGet* methods return the raw fields, with DeviceType converted
 * to a 16-bit integer. Copy moves every value from another instance through the public setters, so
 * the target raises one notification per property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Editor.Domain;

/**
 * 实体类，table=report_jw_querywordrpt，对应数据表：report_jw_querywordrpt
 */
namespace Editor.Domain.EditorReport 
{
	/// <summary>
	/// Every setter raises PropertyChanged even when the new value equals the old one, because no
	/// equality check is made before notifying.
	/// </summary>
	public class JW_QuerywordRpt : INotifyPropertyChanged
	{
		//数据表名称
		public static readonly string TableName = "report_jw_querywordrpt";

		//定义主键
		public static readonly List<string> Primarykey = new List<string>{"Queryword","PlanID","GroupID","IdeaID","ReportDate","DeviceType"};

        /// <summary>
        /// Both DateTime fields are first set to new DateTime(), which is DateTime.MinValue, and
        /// are then overwritten here with the local current time, so a new instance is stamped with
        /// its creation moment until loaded or assigned.
        /// </summary>
        public JW_QuerywordRpt()
        {
            _queryword = string.Empty;
            _keyword = string.Empty;
            _planname = string.Empty;
            _groupname = string.Empty;
            _ideatitle = string.Empty;
            _reportdate = DateTime.Now;
            _lastupdatetime = DateTime.Now;
        }

		private string _queryword = String.Empty;  //列名:queryword, comment:搜索词
		public virtual string Queryword
		{
			get { return _queryword; }
			set
			{
				_queryword = value;
				NotifyPropertyChanged("Queryword"); 
			}
		}

		private string _keyword = String.Empty;  //列名:keyword, comment:关键词
		public virtual string Keyword
		{
			get { return _keyword; }
			set
			{
				_keyword = value;
				NotifyPropertyChanged("Keyword"); 
			}
		}

		/// <summary>
		/// PlanID, GroupID and IdeaID default to 0 and, with Queryword, ReportDate and DeviceType,
		/// form the six-part key listed in Primarykey.
		/// </summary>
		private long _planid = 0L;  //列名:plan_id, comment:推广计划Id
		public virtual long PlanID
		{
			get { return _planid; }
			set
			{
				_planid = value;
				NotifyPropertyChanged("PlanID"); 
			}
		}

		private string _planname = String.Empty;  //列名:plan_name, comment:计划名
		public virtual string PlanName
		{
			get { return _planname; }
			set
			{
				_planname = value;
				NotifyPropertyChanged("PlanName"); 
			}
		}

		private long _groupid = 0L;  //列名:group_id, comment:推广组Id
		public virtual long GroupID
		{
			get { return _groupid; }
			set
			{
				_groupid = value;
				NotifyPropertyChanged("GroupID"); 
			}
		}

		private string _groupname = String.Empty;  //列名:group_name, comment:组名
		public virtual string GroupName
		{
			get { return _groupname; }
			set
			{
				_groupname = value;
				NotifyPropertyChanged("GroupName"); 
			}
		}

		private long _ideaid = 0L;  //列名:idea_id, comment:创意Id
		public virtual long IdeaID
		{
			get { return _ideaid; }
			set
			{
				_ideaid = value;
				NotifyPropertyChanged("IdeaID"); 
			}
		}

		private string _ideatitle = String.Empty;  //列名:idea_title, comment:创意标题
		public virtual string IdeaTitle
		{
			get { return _ideatitle; }
			set
			{
				_ideatitle = value;
				NotifyPropertyChanged("IdeaTitle"); 
			}
		}

		private long _click = 0L;  //列名:click, comment:点击量
		public virtual long Click
		{
			get { return _click; }
			set
			{
				_click = value;
				NotifyPropertyChanged("Click"); 
			}
		}

		/// <summary>
		/// The float literal 0.0f widens to the double 0.0, so the starting value is exactly zero.
		/// </summary>
		private double _cost = 0.0f;  //列名:cost, comment:花费
		public virtual double Cost
		{
			get { return _cost; }
			set
			{
				_cost = value;
				NotifyPropertyChanged("Cost"); 
			}
		}

		private long _impression = 0L;  //列名:impression, comment:展现量
		public virtual long Impression
		{
			get { return _impression; }
			set
			{
				_impression = value;
				NotifyPropertyChanged("Impression"); 
			}
		}

		private double _cpc = 0.0f;  //列名:cpc, comment:PPC
		public virtual double Cpc
		{
			get { return _cpc; }
			set
			{
				_cpc = value;
				NotifyPropertyChanged("Cpc"); 
			}
		}

		private double _ctr = 0.0f;  //列名:ctr, comment:过去推广结果CTR
		public virtual double Ctr
		{
			get { return _ctr; }
			set
			{
				_ctr = value;
				NotifyPropertyChanged("Ctr"); 
			}
		}

		private double _cpm = 0.0f;  //列名:cpm, comment:CPM
		public virtual double Cpm
		{
			get { return _cpm; }
			set
			{
				_cpm = value;
				NotifyPropertyChanged("Cpm"); 
			}
		}

		private DateTime _reportdate = new DateTime();  //列名:report_date, comment:日期
		public virtual DateTime ReportDate
		{
			get { return _reportdate; }
			set
			{
				_reportdate = value;
				NotifyPropertyChanged("ReportDate"); 
			}
		}

		/// <summary>
		/// Defaults to EDeviceType.All, and in the database it is stored as a 16-bit integer
		/// through SqlGetDeviceType and SqlSetDeviceType.
		/// </summary>
		private Editor.Domain.CommEnum.EDeviceType _devicetype = Editor.Domain.CommEnum.EDeviceType.All;  //列名:device_type, comment:设备Id
		public virtual Editor.Domain.CommEnum.EDeviceType DeviceType
		{
			get { return _devicetype; }
			set
			{
				_devicetype = value;
				NotifyPropertyChanged("DeviceType"); 
			}
		}

		private DateTime _lastupdatetime = new DateTime();  //列名:last_update_time, comment:最后更新时间
		public virtual DateTime LastUpdateTime
		{
			get { return _lastupdatetime; }
			set
			{
				_lastupdatetime = value;
				NotifyPropertyChanged("LastUpdateTime"); 
			}
		}

		//实现INotifyPropertyChanged接口，以允许WPF绑定
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// With no subscribers the event field is null, and the method does nothing.
		/// </summary>
		public void NotifyPropertyChanged(string info)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}

		//拷贝函数，depth=0
		public virtual void Copy(JW_QuerywordRpt aSource)
		{
			// A null source leaves this instance unchanged and raises no events.
			if (aSource != null)
			{
				// Assigning through the properties rather than the fields makes each of the 17
				// assignments raise PropertyChanged. All the values are either value types or
				// immutable strings, so the two instances share nothing that can change afterward.
				Queryword = aSource.Queryword;
				Keyword = aSource.Keyword;
				PlanID = aSource.PlanID;
				PlanName = aSource.PlanName;
				GroupID = aSource.GroupID;
				GroupName = aSource.GroupName;
				IdeaID = aSource.IdeaID;
				IdeaTitle = aSource.IdeaTitle;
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
		}


		//数据库交互

		public virtual void SqlSetQueryword(object value)
		{
		   // Writes the field directly and raises no event, so bound views are not told about
		   // values loaded this way. The cast returns null for a null value and throws
		   // InvalidCastException for any non-string object, such as DBNull.Value.
		   this._queryword = (string)value;
		}
		public virtual void SqlSetKeyword(object value)
		{
		   this._keyword = (string)value;
		}
		public virtual void SqlSetPlanID(object value)
		{
		   // Unboxing needs the boxed type to be exactly long. A boxed int, for example, throws
		   // InvalidCastException, and null throws NullReferenceException.
		   this._planid = (long)value;
		}
		public virtual void SqlSetPlanName(object value)
		{
		   this._planname = (string)value;
		}
		public virtual void SqlSetGroupID(object value)
		{
		   this._groupid = (long)value;
		}
		public virtual void SqlSetGroupName(object value)
		{
		   this._groupname = (string)value;
		}
		public virtual void SqlSetIdeaID(object value)
		{
		   this._ideaid = (long)value;
		}
		public virtual void SqlSetIdeaTitle(object value)
		{
		   this._ideatitle = (string)value;
		}
		public virtual void SqlSetClick(object value)
		{
		   this._click = (long)value;
		}
		public virtual void SqlSetCost(object value)
		{
		   // The boxed value must be a double. A boxed float or decimal throws
		   // InvalidCastException rather than converting.
		   this._cost = (double)value;
		}
		public virtual void SqlSetImpression(object value)
		{
		   this._impression = (long)value;
		}
		public virtual void SqlSetCpc(object value)
		{
		   this._cpc = (double)value;
		}
		public virtual void SqlSetCtr(object value)
		{
		   this._ctr = (double)value;
		}
		public virtual void SqlSetCpm(object value)
		{
		   this._cpm = (double)value;
		}
		public virtual void SqlSetReportDate(object value)
		{
		   this._reportdate = (DateTime)value;
		}
		public virtual void SqlSetDeviceType(object value)
		{
		   // The value is first unboxed as a short and then cast to the enum. A boxed value of 2,
		   // for instance, works only if it is a short, and a short with no matching enum member
		   // is still stored without any check.
		   this._devicetype = (Editor.Domain.CommEnum.EDeviceType)((short)value);
		}
		public virtual void SqlSetLastUpdateTime(object value)
		{
		   this._lastupdatetime = (DateTime)value;
		}


		/// <summary>
		/// The getters return the stored fields as they are, so the values written to the database
		/// match the SqlSet* inputs or the latest property assignments.
		/// </summary>
		public virtual string SqlGetQueryword()
		{
			return _queryword;
		}
		public virtual string SqlGetKeyword()
		{
			return _keyword;
		}
		public virtual long SqlGetPlanID()
		{
			return _planid;
		}
		public virtual string SqlGetPlanName()
		{
			return _planname;
		}
		public virtual long SqlGetGroupID()
		{
			return _groupid;
		}
		public virtual string SqlGetGroupName()
		{
			return _groupname;
		}
		public virtual long SqlGetIdeaID()
		{
			return _ideaid;
		}
		public virtual string SqlGetIdeaTitle()
		{
			return _ideatitle;
		}
		public virtual long SqlGetClick()
		{
			return _click;
		}
		public virtual double SqlGetCost()
		{
			return _cost;
		}
		public virtual long SqlGetImpression()
		{
			return _impression;
		}
		public virtual double SqlGetCpc()
		{
			return _cpc;
		}
		public virtual double SqlGetCtr()
		{
			return _ctr;
		}
		public virtual double SqlGetCpm()
		{
			return _cpm;
		}
		public virtual DateTime SqlGetReportDate()
		{
			return _reportdate;
		}
		public virtual Int16 SqlGetDeviceType()
		{
			// This is the reverse of SqlSetDeviceType. The enum is narrowed to Int16 so the value
			// written back has the same type that the setter unboxes.
			return (Int16)_devicetype;
		}
		public virtual DateTime SqlGetLastUpdateTime()
		{
			return _lastupdatetime;
		}
	} //EOC
}

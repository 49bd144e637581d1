/*
 * Holds one row of daily regional statistics: date, region, province, click, cost and impression
 * counts, rate figures, device type and update time. Every public property setter raises
 * PropertyChanged. Copy goes through those setters, so it notifies once per field. The SqlSet and
 * SqlGet methods read and write the backing fields directly, with no notification, and store
 * DeviceType as an Int16. TableName and Primarykey give the table name and its three-column key to
 * callers outside the class.
 */
using System;
using System.Collections.Generic;




using Editor.Domain.CommEnum;


namespace Editor.Domain.EditorReport
{
	/// <summary>
	/// 广域网地域每日统计数据
	/// </summary>
	public class JW_RegionRpt : System.ComponentModel.INotifyPropertyChanged
	{
		
		#region Define
		/// <summary>
		/// Same text as the JW_RegionRpt constant in EditorReportTable.
		/// </summary>
		public static readonly string TableName = "JW_RegionRpt";

		/// <summary>
		/// The key combines date, region and device type, so one region on one day can have one row
		/// per device type.
		/// </summary>
		public static readonly List<string> Primarykey = new List<string>{"ReportDate", "RegionID", "DeviceType"};

		private DateTime reportDate; //ReportDate

		private long regionID; //RegionID

		private string province; //Province

		private long click; //Click

		private double cost; //Cost

		private long impression; //Impression

		private double cpc; //Cpc

		private double ctr; //Ctr

		private double cpm; //Cpm

		private EDeviceType deviceType; //DeviceType

		private DateTime lastUpdateTime; //LastUpdateTime
		#endregion

		#region 属性
		/// <summary>
		/// 查询日期
		/// 数据约束:Required
		/// </summary>
		public virtual DateTime ReportDate
		{
			// The setters don't compare the old and new values, so assigning an unchanged value
			// still raises PropertyChanged.
			set
			{
				
				this.reportDate = value;
				this.NotifyPropertyChanged("ReportDate");
				
			}
			get
			{
				return this.reportDate;
			}
		}

		/// <summary>
		/// RegionID
		/// 数据约束:Required
		/// </summary>
		public virtual long RegionID
		{
			set
			{
				
				this.regionID = value;
				this.NotifyPropertyChanged("RegionID");
				
			}
			get
			{
				return this.regionID;
			}
		}

		/// <summary>
		/// 省份
		/// 数据约束:Required; Length(0,100)
		/// </summary>
		public virtual string Province
		{
			set
			{
				
				this.province = value;
				this.NotifyPropertyChanged("Province");
				
			}
			get
			{
				return this.province;
			}
		}

		/// <summary>
		/// Click
		/// 数据约束:Required
		/// </summary>
		public virtual long Click
		{
			set
			{
				
				this.click = value;
				this.NotifyPropertyChanged("Click");
				
			}
			get
			{
				return this.click;
			}
		}

		/// <summary>
		/// Cost
		/// 数据约束:Required
		/// </summary>
		public virtual double Cost
		{
			set
			{
				
				this.cost = value;
				this.NotifyPropertyChanged("Cost");
				
			}
			get
			{
				return this.cost;
			}
		}

		/// <summary>
		/// Impression
		/// 数据约束:Required
		/// </summary>
		public virtual long Impression
		{
			set
			{
				
				this.impression = value;
				this.NotifyPropertyChanged("Impression");
				
			}
			get
			{
				return this.impression;
			}
		}

		/// <summary>
		/// Cpc
		/// 数据约束:Required
		/// </summary>
		public virtual double Cpc
		{
			set
			{
				
				this.cpc = value;
				this.NotifyPropertyChanged("Cpc");
				
			}
			get
			{
				return this.cpc;
			}
		}

		/// <summary>
		/// Ctr
		/// 数据约束:Required
		/// </summary>
		public virtual double Ctr
		{
			set
			{
				
				this.ctr = value;
				this.NotifyPropertyChanged("Ctr");
				
			}
			get
			{
				return this.ctr;
			}
		}

		/// <summary>
		/// Cpm
		/// 数据约束:Required
		/// </summary>
		public virtual double Cpm
		{
			set
			{
				
				this.cpm = value;
				this.NotifyPropertyChanged("Cpm");
				
			}
			get
			{
				return this.cpm;
			}
		}

		/// <summary>
		/// DeviceType
		/// 数据约束:Required
		/// </summary>
		public virtual EDeviceType DeviceType
		{
			set
			{
				
				this.deviceType = value;
				this.NotifyPropertyChanged("DeviceType");
				
			}
			get
			{
				return this.deviceType;
			}
		}

		/// <summary>
		/// LastUpdateTime
		/// 数据约束:Required
		/// </summary>
		public virtual DateTime LastUpdateTime
		{
			set
			{
				
				this.lastUpdateTime = value;
				this.NotifyPropertyChanged("LastUpdateTime");
				
			}
			get
			{
				return this.lastUpdateTime;
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers the event field is null and nothing is raised; otherwise each
		/// handler gets this object and the given property name.
		/// </summary>
		public void NotifyPropertyChanged(string info)
		{
			if(PropertyChanged!=null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
			}
		}
		
		#endregion
		
		#region 扩展属性
		#endregion

		#region 方法
		/// <summary>
		/// A null source leaves this object unchanged. Otherwise all eleven values go through their
		/// setters in the listed order, so subscribers get eleven notifications, the last for
		/// LastUpdateTime.
		/// </summary>
		public virtual void Copy(JW_RegionRpt aSource)
		{
			if(aSource != null)
			{
			    this.ReportDate = aSource.ReportDate;
			    this.RegionID = aSource.RegionID;
			    this.Province = aSource.Province;
			    this.Click = aSource.Click;
			    this.Cost = aSource.Cost;
			    this.Impression = aSource.Impression;
			    this.Cpc = aSource.Cpc;
			    this.Ctr = aSource.Ctr;
			    this.Cpm = aSource.Cpm;
			    this.DeviceType = aSource.DeviceType;
			    this.LastUpdateTime = aSource.LastUpdateTime;
			}
		}

		
		
		/// <summary>
		/// These setters unbox the object directly, so it must already hold exactly the field's
		/// type; a boxed int passed for a long field throws InvalidCastException, and null for a
		/// value-type field throws NullReferenceException.
		/// </summary>
		public virtual void SqlSetReportDate(object value) { this.reportDate =  (DateTime)value ; }

		public virtual void SqlSetRegionID(object value) { this.regionID =  (long)value ; }

		/// <summary>
		/// A string cast accepts null, so Province can become null here even though the constructor
		/// starts it at empty.
		/// </summary>
		public virtual void SqlSetProvince(object value) { this.province =  (string)value ; }

		public virtual void SqlSetClick(object value) { this.click =  (long)value ; }

		public virtual void SqlSetCost(object value) { this.cost =  (double)value ; }

		public virtual void SqlSetImpression(object value) { this.impression =  (long)value ; }

		public virtual void SqlSetCpc(object value) { this.cpc =  (double)value ; }

		public virtual void SqlSetCtr(object value) { this.ctr =  (double)value ; }

		public virtual void SqlSetCpm(object value) { this.cpm =  (double)value ; }

		/// <summary>
		/// The value is unboxed as Int16 first, so a boxed int throws InvalidCastException; a
		/// number that EDeviceType doesn't define is still stored as is.
		/// </summary>
		public virtual void SqlSetDeviceType(object value) { this.deviceType =  (EDeviceType)(Int16)value ; }

		public virtual void SqlSetLastUpdateTime(object value) { this.lastUpdateTime =  (DateTime)value ; }

		

		
		public virtual DateTime SqlGetReportDate(){ return  this.reportDate ; }

		public virtual long SqlGetRegionID(){ return  this.regionID ; }

		public virtual string SqlGetProvince(){ return  this.province ; }

		public virtual long SqlGetClick(){ return  this.click ; }

		public virtual double SqlGetCost(){ return  this.cost ; }

		public virtual long SqlGetImpression(){ return  this.impression ; }

		public virtual double SqlGetCpc(){ return  this.cpc ; }

		public virtual double SqlGetCtr(){ return  this.ctr ; }

		public virtual double SqlGetCpm(){ return  this.cpm ; }

		/// <summary>
		/// Counterpart of SqlSetDeviceType: returns the enum's numeric value narrowed to Int16.
		/// </summary>
		public virtual Int16 SqlGetDeviceType(){ return  (Int16)this.deviceType ; }

		public virtual DateTime SqlGetLastUpdateTime(){ return  this.lastUpdateTime ; }

		#endregion

		#region Ctor
		/// <summary>
		/// Both dates start at the current local time and Province starts at empty instead of null.
		/// The numeric fields and DeviceType keep their zero defaults, and no notification is
		/// raised because the fields are set directly.
		/// </summary>
		public JW_RegionRpt()
		{
			reportDate = DateTime.Now ; 
			province = string.Empty ; 
			lastUpdateTime = DateTime.Now ; 
		}
		#endregion
	}
}

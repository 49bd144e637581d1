/*
 * Holds one plan report row: click, impression and cost counts plus Cpc, Ctr and Cpm rates, keyed
 * by ID, report date and device type. Every public setter stores its value and then raises
 * PropertyChanged with the property's name, so bound views see each change. The SqlSet methods
 * write the backing fields straight from boxed column values and raise no event, while the SqlGet
 * methods hand the raw fields back, with the device type as a short. Copy pulls all ten values
 * from another row through the public setters. The JIT never inlines any accessor or method
 * because each is marked NoInlining.
 */
using Editor.Domain.CommEnum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;


/* 
 * 警告 此部分代码为效能构造工具生成
 * 它包含所有与此表相关的字段 属性
 * 
 * */



namespace Editor.Domain.EditorDB
{
    #region JW_PlanRpt
    /// <summary>
    /// JW_PlanRpt 
    /// </summary>
    public class JW_PlanRpt : INotifyPropertyChanged
	{
        #region Model

		private long _id;
		private long _click;
		private double _cost;
		private long _impression;
		private double _cpc;
		private double _ctr;
		private double _cpm;
		/// <summary>
		/// Defaults to the local clock at construction, so a row that is never given a date reports
		/// the time it was created.
		/// </summary>
		private DateTime _report_date = DateTime.Now;
		private EDeviceType _device_type;
		/// <summary>
		/// Captured separately from _report_date, so the two defaults can differ by a few ticks.
		/// </summary>
		private DateTime _last_update_time = DateTime.Now;

        /// <summary>
        /// ID
        /// </summary>
		public virtual long ID
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return _id;
            }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
				_id= value;
                // The event fires after the field is assigned, so handlers reading ID see the new
                // value; it fires even when the value is unchanged.
                NotifyPropertyChanged("ID");
            }
  		}
        /// <summary>
        /// Click
        /// </summary>
		public virtual long Click
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return _click;
            }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
				_click= value;
                NotifyPropertyChanged("Click");
            }
  		}
        /// <summary>
        /// Cost
        /// </summary>
		public virtual double Cost
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return _cost;
            }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
				_cost= value;
                NotifyPropertyChanged("Cost");
            }
  		}
        /// <summary>
        /// Impression
        /// </summary>
		public virtual long Impression
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return _impression;
            }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
				_impression= value;
                NotifyPropertyChanged("Impression");
            }
  		}
        /// <summary>
        /// Cpc
        /// </summary>
		public virtual double Cpc
		{
		    // Cpc, Ctr and Cpm are stored as given; nothing here derives them from Cost, Click or
		    // Impression, so changing those leaves the rates as they were.
		    [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return _cpc;
            }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
				_cpc= value;
                NotifyPropertyChanged("Cpc");
            }
  		}
        /// <summary>
        /// Ctr
        /// </summary>
		public virtual double Ctr
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return _ctr;
            }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
				_ctr= value;
                NotifyPropertyChanged("Ctr");
            }
  		}
        /// <summary>
        /// Cpm
        /// </summary>
		public virtual double Cpm
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return _cpm;
            }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
				_cpm= value;
                NotifyPropertyChanged("Cpm");
            }
  		}
        /// <summary>
        /// ReportDate
        /// </summary>
		public virtual DateTime ReportDate
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return _report_date;
            }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
				_report_date= value;
                NotifyPropertyChanged("ReportDate");
            }
  		}
        /// <summary>
        /// DeviceType
		/// 所属表字段为非空 且无默认值 则属性将提供该类type的默认值
        /// </summary>
		public virtual EDeviceType DeviceType
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return _device_type;
            }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
				_device_type= value;
                NotifyPropertyChanged("DeviceType");
            }
  		}
        /// <summary>
        /// LastUpdateTime
        /// </summary>
		public virtual DateTime LastUpdateTime
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                return _last_update_time;
            }
		    [MethodImpl(MethodImplOptions.NoInlining)]
set
            {
				_last_update_time= value;
                NotifyPropertyChanged("LastUpdateTime");
            }
  		}
		#endregion

        #region INotifyPropertyChanged Members

		/// <summary>
		/// 这个事件在任意生成的属性被更改时出现
		/// 这个事件是所有属性的集合事件
		/// 自定义属性时 需要调用NotifyPropertyChanged方法后才能触发
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// 更改指定属性的信息
		/// </summary>
		/// <param name="info">属性名</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
public void NotifyPropertyChanged(string info)
		{
			// With no subscribers the event is null, and invoking it would throw
			// NullReferenceException, so notifications are simply dropped.
			if (PropertyChanged != null)
			{
				// The name passed must match a property name exactly, or bindings listening for
				// that property will not refresh.
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}

		#endregion        
		#region Public

		/// <summary>
		/// 复制source中所有属性值到自己
		/// </summary>
		/// <param name="aSource">复制的源对象</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void Copy(JW_PlanRpt aSource)
		{
		    // A null source leaves this row untouched and throws nothing.
		    if (aSource != null)
		    {
				// Assigning through the properties rather than the fields means one Copy raises
				// ten PropertyChanged events, in this order, and runs any overriding setters.
				ID = aSource.ID;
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
		#endregion


        #region Sql Support

		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void SqlSetID(object value)
		{
			// This is an unboxing cast, so the boxed value must be exactly a long; a boxed int or
			// DBNull throws InvalidCastException. The event is not raised.
			_id = ((long)value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void SqlSetClick(object value)
		{
			_click = ((long)value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void SqlSetCost(object value)
		{
			// Unboxing to double likewise throws for a boxed float or decimal.
			_cost = ((double)value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void SqlSetImpression(object value)
		{
			_impression = ((long)value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void SqlSetCpc(object value)
		{
			_cpc = ((double)value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void SqlSetCtr(object value)
		{
			_ctr = ((double)value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void SqlSetCpm(object value)
		{
			_cpm = ((double)value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void SqlSetReportDate(object value)
		{
			_report_date = ((DateTime)value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void SqlSetDeviceType(object value)
		{
			// The value is unboxed as a short first and then converted to the enum, so the column
			// must arrive as Int16; a boxed (short)2 becomes the enum value whose underlying
			// number is 2, while a boxed int throws.
			_device_type = ((EDeviceType)(short)value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual void SqlSetLastUpdateTime(object value)
		{
			_last_update_time = ((DateTime)value);
		}
		
		/// <summary>
		/// These getters read the fields directly and raise nothing, mirroring the SqlSet methods
		/// for column writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual long SqlGetID()
		{
			return _id;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual long SqlGetClick()
		{
			return _click;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual double SqlGetCost()
		{
			return _cost;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual long SqlGetImpression()
		{
			return _impression;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual double SqlGetCpc()
		{
			return _cpc;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual double SqlGetCtr()
		{
			return _ctr;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual double SqlGetCpm()
		{
			return _cpm;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual DateTime SqlGetReportDate()
		{
			return _report_date;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual short SqlGetDeviceType()
		{
			// Converting back to short matches SqlSetDeviceType, so a value read in and written
			// out keeps the same number.
			return (short)_device_type;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
public virtual DateTime SqlGetLastUpdateTime()
		{
			return _last_update_time;
		}
		#endregion        
		#region 静态值

        /// <summary>
        /// 表名无前缀 用于表名拷贝
        /// </summary>
		public static readonly string TableName = "JW_PlanRpt";

		/// <summary>
		/// 多主键的表的主键列名列表
		/// </summary>
		public static readonly List<string> Primarykey=new List<string>()
		{
			"ID",
			"ReportDate",
			"DeviceType",
		};

		#endregion
	}
    #endregion
}

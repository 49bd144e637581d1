/*
 * Holds one row of the JW_Idea table as an object whose properties can be bound to and watched for
 * changes. Each column is held in a private field that is reached in two ways. The public
 * properties raise PropertyChanged on every set. The SqlSet/SqlGet methods read and write the
 * fields directly, with no notification, and exchange enum columns as short. Copy pushes every
 * value of another instance through the public setters. Subscriptions to PropertyChanged are added
 * and removed with a lock-free compare-and-swap loop, so concurrent subscribers are not lost.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel;
using Editor.Domain.CommEnum;

namespace Editor.Domain.EditorDB
{
///<summary>
///表:JW_Idea
///</summary>
public class JW_Idea : INotifyPropertyChanged
{
	/// <summary>
	/// These fields are shared by the notifying properties and the SqlSet/SqlGet methods. Writing
	/// through SqlSet changes the value silently, so bound listeners do not see it until something
	/// else raises an event.
	/// </summary>
	private long _UUID;
	private long _ID;
	private long _PlanUUID;
	private long _PlanID;
	private long _GroupUUID;
	private long _GroupID;
	/// <summary>
	/// ConflictsStatus and RepeatStatus are plain ints, unlike the enum-typed status below, so
	/// SqlGet returns them as int rather than short.
	/// </summary>
	private int _ConflictsStatus;
	private int _RepeatStatus;
	/// <summary>
	/// Enum fields are kept as their enum type in memory, but SqlGet returns them as short and
	/// SqlSet expects a boxed short.
	/// </summary>
	private EOnlineStatus _OnlineStatus;
	/// <summary>
	/// LocalStatus is a free string, not an enum, so no conversion happens on either the property
	/// or the SqlSet/SqlGet path.
	/// </summary>
	private string _LocalStatus;
	/// <summary>
	/// Most columns from here on come in pairs, a value and its Bak field. Nothing in this class
	/// links the two: each has its own property, its own SqlSet/SqlGet and its own line in Copy.
	/// </summary>
	private ETagType _Tag;
	private ETagType _TagBak;
	private string _Title;
	private string _TitleBak;
	private string _Desc1;
	private string _Desc1Bak;
	private string _Desc2;
	private string _Desc2Bak;
	private string _MobileVisitUrl;
	private string _MobileVisitUrlBak;
	private string _VisitUrl;
	private string _VisitUrlBak;
	private string _MobileShowUrl;
	private string _MobileShowUrlBak;
	private string _ShowUrl;
	private string _ShowUrlBak;
	private EPause _Pause;
	private EPause _PauseBak;
	private long _Repeat;
	private long _RepeatBak;
	private string _Tabs;
	private string _TabsBak;
	private EDevicePreference _Device;
	private EDevicePreference _DeviceBak;
	private DateTime _LastUpdateTime;
   /// <summary>
   /// Holds the combined delegate of all PropertyChanged subscribers, or null when there are none.
   /// The event accessors below replace it only through Interlocked.CompareExchange, and
   /// NotifyPropertyChanged invokes it.
   /// </summary>
   private PropertyChangedEventHandler _PropertyChanged;
	/// <summary>
	/// Table name for this row type, kept as a static field so it can be read without an instance.
	/// </summary>
	public static readonly string TableName = "JW_Idea";
	/// <summary>
	/// Names the primary key columns. It has one entry, UUID, which matches the UUID property and
	/// field.
	/// </summary>
	public static readonly List<string> Primarykey = new List<string>{
	    "UUID"
	};
	/// <summary>
	/// Every property setter follows the same pattern: assign, then notify with the property's own
	/// name as a literal string. There is no equality check, so assigning the current value still
	/// raises PropertyChanged. Renaming a property means changing its literal too.
	/// </summary>
	public virtual long UUID
	{
		get { return _UUID; }
		set
		    { 
		          _UUID=value;
    		     NotifyPropertyChanged("UUID");
         }
	}
	public virtual long ID
	{
		get { return _ID; }
		set
		    { 
		          _ID=value;
    		     NotifyPropertyChanged("ID");
         }
	}
	public virtual long PlanUUID
	{
		get { return _PlanUUID; }
		set
		    { 
		          _PlanUUID=value;
    		     NotifyPropertyChanged("PlanUUID");
         }
	}
	public virtual long PlanID
	{
		get { return _PlanID; }
		set
		    { 
		          _PlanID=value;
    		     NotifyPropertyChanged("PlanID");
         }
	}
	public virtual long GroupUUID
	{
		get { return _GroupUUID; }
		set
		    { 
		          _GroupUUID=value;
    		     NotifyPropertyChanged("GroupUUID");
         }
	}
	public virtual long GroupID
	{
		get { return _GroupID; }
		set
		    { 
		          _GroupID=value;
    		     NotifyPropertyChanged("GroupID");
         }
	}
	public virtual int ConflictsStatus
	{
		get { return _ConflictsStatus; }
		set
		    { 
		          _ConflictsStatus=value;
    		     NotifyPropertyChanged("ConflictsStatus");
         }
	}
	public virtual int RepeatStatus
	{
		get { return _RepeatStatus; }
		set
		    { 
		          _RepeatStatus=value;
    		     NotifyPropertyChanged("RepeatStatus");
         }
	}
	/// <summary>
	/// Exposed as the enum here. SqlGetOnlineStatus casts it to short, and SqlSetOnlineStatus
	/// rebuilds it from a short, so enum values must fit in a short to round-trip.
	/// </summary>
	public virtual EOnlineStatus OnlineStatus
	{
		get { return _OnlineStatus; }
		set
		    { 
		          _OnlineStatus=value;
    		     NotifyPropertyChanged("OnlineStatus");
         }
	}
	public virtual string LocalStatus
	{
		get { return _LocalStatus; }
		set
		    { 
		          _LocalStatus=value;
    		     NotifyPropertyChanged("LocalStatus");
         }
	}
	public virtual ETagType Tag
	{
		get { return _Tag; }
		set
		    { 
		          _Tag=value;
    		     NotifyPropertyChanged("Tag");
         }
	}
	public virtual ETagType TagBak
	{
		get { return _TagBak; }
		set
		    { 
		          _TagBak=value;
    		     NotifyPropertyChanged("TagBak");
         }
	}
	public virtual string Title
	{
		get { return _Title; }
		set
		    { 
		          _Title=value;
    		     NotifyPropertyChanged("Title");
         }
	}
	public virtual string TitleBak
	{
		get { return _TitleBak; }
		set
		    { 
		          _TitleBak=value;
    		     NotifyPropertyChanged("TitleBak");
         }
	}
	public virtual string Desc1
	{
		get { return _Desc1; }
		set
		    { 
		          _Desc1=value;
    		     NotifyPropertyChanged("Desc1");
         }
	}
	public virtual string Desc1Bak
	{
		get { return _Desc1Bak; }
		set
		    { 
		          _Desc1Bak=value;
    		     NotifyPropertyChanged("Desc1Bak");
         }
	}
	public virtual string Desc2
	{
		get { return _Desc2; }
		set
		    { 
		          _Desc2=value;
    		     NotifyPropertyChanged("Desc2");
         }
	}
	public virtual string Desc2Bak
	{
		get { return _Desc2Bak; }
		set
		    { 
		          _Desc2Bak=value;
    		     NotifyPropertyChanged("Desc2Bak");
         }
	}
	public virtual string MobileVisitUrl
	{
		get { return _MobileVisitUrl; }
		set
		    { 
		          _MobileVisitUrl=value;
    		     NotifyPropertyChanged("MobileVisitUrl");
         }
	}
	public virtual string MobileVisitUrlBak
	{
		get { return _MobileVisitUrlBak; }
		set
		    { 
		          _MobileVisitUrlBak=value;
    		     NotifyPropertyChanged("MobileVisitUrlBak");
         }
	}
	public virtual string VisitUrl
	{
		get { return _VisitUrl; }
		set
		    { 
		          _VisitUrl=value;
    		     NotifyPropertyChanged("VisitUrl");
         }
	}
	public virtual string VisitUrlBak
	{
		get { return _VisitUrlBak; }
		set
		    { 
		          _VisitUrlBak=value;
    		     NotifyPropertyChanged("VisitUrlBak");
         }
	}
	public virtual string MobileShowUrl
	{
		get { return _MobileShowUrl; }
		set
		    { 
		          _MobileShowUrl=value;
    		     NotifyPropertyChanged("MobileShowUrl");
         }
	}
	public virtual string MobileShowUrlBak
	{
		get { return _MobileShowUrlBak; }
		set
		    { 
		          _MobileShowUrlBak=value;
    		     NotifyPropertyChanged("MobileShowUrlBak");
         }
	}
	public virtual string ShowUrl
	{
		get { return _ShowUrl; }
		set
		    { 
		          _ShowUrl=value;
    		     NotifyPropertyChanged("ShowUrl");
         }
	}
	public virtual string ShowUrlBak
	{
		get { return _ShowUrlBak; }
		set
		    { 
		          _ShowUrlBak=value;
    		     NotifyPropertyChanged("ShowUrlBak");
         }
	}
	public virtual EPause Pause
	{
		get { return _Pause; }
		set
		    { 
		          _Pause=value;
    		     NotifyPropertyChanged("Pause");
         }
	}
	public virtual EPause PauseBak
	{
		get { return _PauseBak; }
		set
		    { 
		          _PauseBak=value;
    		     NotifyPropertyChanged("PauseBak");
         }
	}
	public virtual long Repeat
	{
		get { return _Repeat; }
		set
		    { 
		          _Repeat=value;
    		     NotifyPropertyChanged("Repeat");
         }
	}
	public virtual long RepeatBak
	{
		get { return _RepeatBak; }
		set
		    { 
		          _RepeatBak=value;
    		     NotifyPropertyChanged("RepeatBak");
         }
	}
	public virtual string Tabs
	{
		get { return _Tabs; }
		set
		    { 
		          _Tabs=value;
    		     NotifyPropertyChanged("Tabs");
         }
	}
	public virtual string TabsBak
	{
		get { return _TabsBak; }
		set
		    { 
		          _TabsBak=value;
    		     NotifyPropertyChanged("TabsBak");
         }
	}
	public virtual EDevicePreference Device
	{
		get { return _Device; }
		set
		    { 
		          _Device=value;
    		     NotifyPropertyChanged("Device");
         }
	}
	public virtual EDevicePreference DeviceBak
	{
		get { return _DeviceBak; }
		set
		    { 
		          _DeviceBak=value;
    		     NotifyPropertyChanged("DeviceBak");
         }
	}
	/// <summary>
	/// Changing other properties does not touch this value. It changes only when it is assigned
	/// here, through SqlSetLastUpdateTime, or through Copy.
	/// </summary>
	public virtual DateTime LastUpdateTime
	{
		get { return _LastUpdateTime; }
		set
		    { 
		          _LastUpdateTime=value;
    		     NotifyPropertyChanged("LastUpdateTime");
         }
	}

	/// <summary>
	/// Raises PropertyChanged with the given name as the changed property. When no handler is
	/// attached the field is null, and the call does nothing.
	/// </summary>
	public void NotifyPropertyChanged(string info)
	{
		if (_PropertyChanged != null)
		{
			_PropertyChanged(this, new PropertyChangedEventArgs(info));
		}
	}

	/// <summary>
	/// Custom accessors replace the compiler-generated ones and use the same lock-free scheme: read
	/// the field, build a new combined delegate, and publish it only if the field has not changed
	/// meanwhile.
	/// </summary>
	public event PropertyChangedEventHandler PropertyChanged
	{
	    add
	    {
	       // Snapshot of the current subscriber list. It is the starting guess for the first
	       // compare-and-swap attempt.
	       PropertyChangedEventHandler current=this._PropertyChanged;
	       PropertyChangedEventHandler expected;
           do
           {
              expected = current;
              // Delegate.Combine returns a new delegate and leaves expected untouched, so a failed
              // exchange has nothing to undo.
              PropertyChangedEventHandler updated=(PropertyChangedEventHandler)Delegate.Combine(expected,value);
              // CompareExchange stores updated only if the field still equals expected, and it
              // returns what the field held either way. For example, if threads A and B both read
              // null and A swaps in its handler first, B gets back A's delegate, which is not
              // equal to null. B then loops, combines its handler with A's, and swaps
              // successfully, so both stay subscribed.
              current =System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged,updated,expected);
           }
           while (current !=expected);
	    }
	    // Uses the same retry loop as add. Delegate.Remove drops the last occurrence of value from
	    // the list. If value is not subscribed, the list is returned unchanged and the exchange
	    // succeeds without any effect. Removing the only handler leaves the field null.
	    remove
	    {
	       PropertyChangedEventHandler current = this._PropertyChanged;
	       PropertyChangedEventHandler expected;
           do
           {
              expected =current;
              PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Remove(expected,value);
              current=System.Threading.Interlocked.CompareExchange(ref this._PropertyChanged,updated,expected);
           }
           while (current!=expected);
	    }
    }

	/// <summary>
	/// Copies all 35 column values from aSource through the public setters, so this instance raises
	/// one PropertyChanged per column, even for values that are already equal. A null source is
	/// ignored. Subscribers of aSource are not copied, because only properties are assigned.
	/// Strings are copied by reference.
	/// </summary>
	public virtual void Copy(JW_Idea aSource)
	{
		if (aSource!= null)
		{
			UUID=aSource.UUID;
			ID=aSource.ID;
			PlanUUID=aSource.PlanUUID;
			PlanID=aSource.PlanID;
			GroupUUID=aSource.GroupUUID;
			GroupID=aSource.GroupID;
			ConflictsStatus=aSource.ConflictsStatus;
			RepeatStatus=aSource.RepeatStatus;
			OnlineStatus=aSource.OnlineStatus;
			LocalStatus=aSource.LocalStatus;
			Tag=aSource.Tag;
			TagBak=aSource.TagBak;
			Title=aSource.Title;
			TitleBak=aSource.TitleBak;
			Desc1=aSource.Desc1;
			Desc1Bak=aSource.Desc1Bak;
			Desc2=aSource.Desc2;
			Desc2Bak=aSource.Desc2Bak;
			MobileVisitUrl=aSource.MobileVisitUrl;
			MobileVisitUrlBak=aSource.MobileVisitUrlBak;
			VisitUrl=aSource.VisitUrl;
			VisitUrlBak=aSource.VisitUrlBak;
			MobileShowUrl=aSource.MobileShowUrl;
			MobileShowUrlBak=aSource.MobileShowUrlBak;
			ShowUrl=aSource.ShowUrl;
			ShowUrlBak=aSource.ShowUrlBak;
			Pause=aSource.Pause;
			PauseBak=aSource.PauseBak;
			Repeat=aSource.Repeat;
			RepeatBak=aSource.RepeatBak;
			Tabs=aSource.Tabs;
			TabsBak=aSource.TabsBak;
			Device=aSource.Device;
			DeviceBak=aSource.DeviceBak;
			LastUpdateTime=aSource.LastUpdateTime;
		}
	}

    /// <summary>
    /// The SqlSet methods assign the backing field without raising PropertyChanged. The (long) cast
    /// is an unboxing cast, so value must be a boxed Int64. A boxed int or DBNull.Value throws
    /// InvalidCastException, and null throws NullReferenceException.
    /// </summary>
    public virtual void SqlSetUUID(object value)
    {
         _UUID =(long)value;
    }

    public virtual void SqlSetID(object value)
    {
         _ID =(long)value;
    }

    public virtual void SqlSetPlanUUID(object value)
    {
         _PlanUUID =(long)value;
    }

    public virtual void SqlSetPlanID(object value)
    {
         _PlanID =(long)value;
    }

    public virtual void SqlSetGroupUUID(object value)
    {
         _GroupUUID =(long)value;
    }

    public virtual void SqlSetGroupID(object value)
    {
         _GroupID =(long)value;
    }

    public virtual void SqlSetConflictsStatus(object value)
    {
         // The boxed value must be exactly Int32. A boxed long or short throws
         // InvalidCastException.
         _ConflictsStatus =(int)value;
    }

    public virtual void SqlSetRepeatStatus(object value)
    {
         _RepeatStatus =(int)value;
    }

    public virtual void SqlSetOnlineStatus(object value)
    {
         // Unboxes to short first, because a boxed Int16 cannot be unboxed directly to the enum
         // type. The enum conversion then accepts any short, including numbers with no named
         // member, without any check.
         _OnlineStatus =(EOnlineStatus)((short)value);
    }

    public virtual void SqlSetLocalStatus(object value)
    {
         // String setters accept null and store it. DBNull.Value is not a string, so it throws
         // InvalidCastException.
         _LocalStatus =(string)value;
    }

    public virtual void SqlSetTag(object value)
    {
         _Tag =(ETagType)((short)value);
    }

    public virtual void SqlSetTagBak(object value)
    {
         _TagBak =(ETagType)((short)value);
    }

    public virtual void SqlSetTitle(object value)
    {
         _Title =(string)value;
    }

    public virtual void SqlSetTitleBak(object value)
    {
         _TitleBak =(string)value;
    }

    public virtual void SqlSetDesc1(object value)
    {
         _Desc1 =(string)value;
    }

    public virtual void SqlSetDesc1Bak(object value)
    {
         _Desc1Bak =(string)value;
    }

    public virtual void SqlSetDesc2(object value)
    {
         _Desc2 =(string)value;
    }

    public virtual void SqlSetDesc2Bak(object value)
    {
         _Desc2Bak =(string)value;
    }

    public virtual void SqlSetMobileVisitUrl(object value)
    {
         _MobileVisitUrl =(string)value;
    }

    public virtual void SqlSetMobileVisitUrlBak(object value)
    {
         _MobileVisitUrlBak =(string)value;
    }

    public virtual void SqlSetVisitUrl(object value)
    {
         _VisitUrl =(string)value;
    }

    public virtual void SqlSetVisitUrlBak(object value)
    {
         _VisitUrlBak =(string)value;
    }

    public virtual void SqlSetMobileShowUrl(object value)
    {
         _MobileShowUrl =(string)value;
    }

    public virtual void SqlSetMobileShowUrlBak(object value)
    {
         _MobileShowUrlBak =(string)value;
    }

    public virtual void SqlSetShowUrl(object value)
    {
         _ShowUrl =(string)value;
    }

    public virtual void SqlSetShowUrlBak(object value)
    {
         _ShowUrlBak =(string)value;
    }

    public virtual void SqlSetPause(object value)
    {
         // Follows the same short-then-enum unboxing as the other enum setters. A boxed Int32
         // holding the same number still fails the cast.
         _Pause =(EPause)((short)value);
    }

    public virtual void SqlSetPauseBak(object value)
    {
         _PauseBak =(EPause)((short)value);
    }

    public virtual void SqlSetRepeat(object value)
    {
         // Repeat is a long column, unlike RepeatStatus, which is an int. Passing a boxed int here
         // throws.
         _Repeat =(long)value;
    }

    public virtual void SqlSetRepeatBak(object value)
    {
         _RepeatBak =(long)value;
    }

    public virtual void SqlSetTabs(object value)
    {
         _Tabs =(string)value;
    }

    public virtual void SqlSetTabsBak(object value)
    {
         _TabsBak =(string)value;
    }

    public virtual void SqlSetDevice(object value)
    {
         // Device enums are rebuilt from a boxed short like the other enum columns, with no range
         // check.
         _Device =(EDevicePreference)((short)value);
    }

    public virtual void SqlSetDeviceBak(object value)
    {
         _DeviceBak =(EDevicePreference)((short)value);
    }

    public virtual void SqlSetLastUpdateTime(object value)
    {
         // Unboxes a DateTime as is. The Kind of the stored value is kept unchanged.
         _LastUpdateTime =(DateTime)value;
    }
    /// <summary>
    /// The SqlGet methods return the backing fields without notification. Together with the SqlSet
    /// methods they form the raw path used for reading and writing the table's columns.
    /// </summary>
    public virtual long SqlGetUUID()
    {
         return _UUID;
    }

    public virtual long SqlGetID()
    {
         return _ID;
    }

    public virtual long SqlGetPlanUUID()
    {
         return _PlanUUID;
    }

    public virtual long SqlGetPlanID()
    {
         return _PlanID;
    }

    public virtual long SqlGetGroupUUID()
    {
         return _GroupUUID;
    }

    public virtual long SqlGetGroupID()
    {
         return _GroupID;
    }

    public virtual int SqlGetConflictsStatus()
    {
         return _ConflictsStatus;
    }

    public virtual int SqlGetRepeatStatus()
    {
         return _RepeatStatus;
    }

    /// <summary>
    /// Enum getters narrow to short, the same type the matching SqlSet expects, so a get followed
    /// by a set restores the same enum value.
    /// </summary>
    public virtual short SqlGetOnlineStatus()
    {
         return (short)_OnlineStatus;
    }

    public virtual string SqlGetLocalStatus()
    {
         return _LocalStatus;
    }

    public virtual short SqlGetTag()
    {
         return (short)_Tag;
    }

    public virtual short SqlGetTagBak()
    {
         return (short)_TagBak;
    }

    public virtual string SqlGetTitle()
    {
         return _Title;
    }

    public virtual string SqlGetTitleBak()
    {
         return _TitleBak;
    }

    public virtual string SqlGetDesc1()
    {
         return _Desc1;
    }

    public virtual string SqlGetDesc1Bak()
    {
         return _Desc1Bak;
    }

    public virtual string SqlGetDesc2()
    {
         return _Desc2;
    }

    public virtual string SqlGetDesc2Bak()
    {
         return _Desc2Bak;
    }

    public virtual string SqlGetMobileVisitUrl()
    {
         return _MobileVisitUrl;
    }

    public virtual string SqlGetMobileVisitUrlBak()
    {
         return _MobileVisitUrlBak;
    }

    public virtual string SqlGetVisitUrl()
    {
         return _VisitUrl;
    }

    public virtual string SqlGetVisitUrlBak()
    {
         return _VisitUrlBak;
    }

    public virtual string SqlGetMobileShowUrl()
    {
         return _MobileShowUrl;
    }

    public virtual string SqlGetMobileShowUrlBak()
    {
         return _MobileShowUrlBak;
    }

    public virtual string SqlGetShowUrl()
    {
         return _ShowUrl;
    }

    public virtual string SqlGetShowUrlBak()
    {
         return _ShowUrlBak;
    }

    public virtual short SqlGetPause()
    {
         return (short)_Pause;
    }

    public virtual short SqlGetPauseBak()
    {
         return (short)_PauseBak;
    }

    public virtual long SqlGetRepeat()
    {
         return _Repeat;
    }

    public virtual long SqlGetRepeatBak()
    {
         return _RepeatBak;
    }

    public virtual string SqlGetTabs()
    {
         return _Tabs;
    }

    public virtual string SqlGetTabsBak()
    {
         return _TabsBak;
    }

    public virtual short SqlGetDevice()
    {
         return (short)_Device;
    }

    public virtual short SqlGetDeviceBak()
    {
         return (short)_DeviceBak;
    }

    /// <summary>
    /// Returns the stored time unchanged, with no conversion between local and universal time.
    /// </summary>
    public virtual DateTime SqlGetLastUpdateTime()
    {
         return _LastUpdateTime;
    }
}
}

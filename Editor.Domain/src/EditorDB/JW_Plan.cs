/*
 * Holds one plan record as a bindable object whose values can be loaded from and written back to
 * storage. Each value is a private field behind a virtual property. The setter stores the value
 * and then raises PropertyChanged with the property's name, so bound views refresh on every
 * assignment, even one that repeats the current value. Most values come in pairs, where a second
 * member with the suffix Bak has the same shape, and Copy moves every value from another instance
 * at once through the setters. The SqlSet methods unbox raw column values straight into the fields
 * without raising events, and the SqlGet methods read back through the properties, turning enums
 * into short numbers. TableName and Primarykey are static and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Editor.Domain.CommEnum;
namespace Editor.Domain.EditorDB
{
    
    /// <summary>
    /// Every property and method is virtual, so a derived type can override any accessor. Copy and
    /// the SqlGet methods go through the properties and so pick up such overrides, while the SqlSet
    /// methods write the fields directly and do not.
    /// </summary>
    public class JW_Plan:INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for UUID. SqlSetUUID writes it directly, which skips the change event;
        /// every other write goes through the property.
        /// </summary>
        private long _UUID;
        /// <summary>
        /// UUID is the only column listed in Primarykey, so it is the key the static metadata at
        /// the end of the class names for this record. It stays 0 until assigned.
        /// </summary>
        public virtual long UUID
        {
            get
            {
                return _UUID;
            }
            set
            {
                _UUID=value;
                // The event fires after the field is updated, so a handler that reads UUID sees
                // the new value. The name string must match the property name exactly, or bindings
                // on it will not refresh.
                NotifyPropertyChanged("UUID");
            }
        }
        private long _ID;
        /// <summary>
        /// ID is kept apart from UUID, and only UUID appears in Primarykey.
        /// </summary>
        public virtual long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID=value;
                NotifyPropertyChanged("ID");
            }
        }
        private string _LocalStatus;
        /// <summary>
        /// LocalStatus is a free string, unlike OnlineStatus, which is an enum. A null value is
        /// allowed, and Copy, SqlSetLocalStatus and SqlGetLocalStatus all pass it through
        /// unchanged.
        /// </summary>
        public virtual string LocalStatus
        {
            get
            {
                return _LocalStatus;
            }
            set
            {
                _LocalStatus=value;
                NotifyPropertyChanged("LocalStatus");
            }
        }
        private EOnlineStatus _OnlineStatus;
        /// <summary>
        /// Held as an EOnlineStatus but moved to and from storage as a short. SqlSetOnlineStatus
        /// needs a boxed short, and SqlGetOnlineStatus returns the number, so (EOnlineStatus)3
        /// round-trips as 3.
        /// </summary>
        public virtual EOnlineStatus OnlineStatus
        {
            get
            {
                return _OnlineStatus;
            }
            set
            {
                _OnlineStatus=value;
                NotifyPropertyChanged("OnlineStatus");
            }
        }
        private int _RepeatStatus;
        /// <summary>
        /// RepeatStatus and ConflictsStatus are plain ints with no enum. Their SqlSet methods
        /// therefore expect a boxed int rather than a short.
        /// </summary>
        public virtual int RepeatStatus
        {
            get
            {
                return _RepeatStatus;
            }
            set
            {
                _RepeatStatus=value;
                NotifyPropertyChanged("RepeatStatus");
            }
        }
        private int _ConflictsStatus;
        public virtual int ConflictsStatus
        {
            get
            {
                return _ConflictsStatus;
            }
            set
            {
                _ConflictsStatus=value;
                NotifyPropertyChanged("ConflictsStatus");
            }
        }
        private EChildStatus _ChildStatus;
        /// <summary>
        /// ChildStatus uses the same short-backed enum mapping in storage as OnlineStatus.
        /// </summary>
        public virtual EChildStatus ChildStatus
        {
            get
            {
                return _ChildStatus;
            }
            set
            {
                _ChildStatus=value;
                NotifyPropertyChanged("ChildStatus");
            }
        }
        
        private ETagType _Tag;
        /// <summary>
        /// Tag is the first of the paired values: each such value X has an XBak member of the same
        /// type, except BidPreferBak. This class never copies one side into the other; Copy moves
        /// both sides over from another instance.
        /// </summary>
        public virtual ETagType Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                _Tag=value;
                NotifyPropertyChanged("Tag");
            }
        }
        private ETagType _TagBak;
        /// <summary>
        /// TagBak is an independent field: changing Tag does not update it, and its setter raises
        /// its own TagBak notification.
        /// </summary>
        public virtual ETagType TagBak
        {
            get
            {
                return _TagBak;
            }
            set
            {
                _TagBak=value;
                NotifyPropertyChanged("TagBak");
            }
        }
        private string _Name;
        /// <summary>
        /// Name and PinYin are stored exactly as given, and nothing here keeps PinYin in step with
        /// Name or NameBak.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name=value;
                NotifyPropertyChanged("Name");
            }
        }
        private string _NameBak;
        public virtual string NameBak
        {
            get
            {
                return _NameBak;
            }
            set
            {
                _NameBak=value;
                NotifyPropertyChanged("NameBak");
            }
        }
        private string _PinYin;
        public virtual string PinYin
        {
            get
            {
                return _PinYin;
            }
            set
            {
                _PinYin=value;
                NotifyPropertyChanged("PinYin");
            }
        }
        private string _PinYinBak;
        public virtual string PinYinBak
        {
            get
            {
                return _PinYinBak;
            }
            set
            {
                _PinYinBak=value;
                NotifyPropertyChanged("PinYinBak");
            }
        }
        private long _Repeat;
        /// <summary>
        /// Repeat is a long, so SqlSetRepeat needs a boxed long. A boxed int from storage fails the
        /// unboxing cast with InvalidCastException.
        /// </summary>
        public virtual long Repeat
        {
            get
            {
                return _Repeat;
            }
            set
            {
                _Repeat=value;
                NotifyPropertyChanged("Repeat");
            }
        }
        private long _RepeatBak;
        public virtual long RepeatBak
        {
            get
            {
                return _RepeatBak;
            }
            set
            {
                _RepeatBak=value;
                NotifyPropertyChanged("RepeatBak");
            }
        }
        private double _Budget;
        /// <summary>
        /// Budget is a double, stored with no rounding or range check. Negative values and NaN are
        /// kept as given.
        /// </summary>
        public virtual double Budget
        {
            get
            {
                return _Budget;
            }
            set
            {
                _Budget=value;
                NotifyPropertyChanged("Budget");
            }
        }
        private double _BudgetBak;
        public virtual double BudgetBak
        {
            get
            {
                return _BudgetBak;
            }
            set
            {
                _BudgetBak=value;
                NotifyPropertyChanged("BudgetBak");
            }
        }
        private EPause _Pause;
        /// <summary>
        /// Pause and PauseBak map to a short in storage, like the other enum values.
        /// </summary>
        public virtual EPause Pause
        {
            get
            {
                return _Pause;
            }
            set
            {
                _Pause=value;
                NotifyPropertyChanged("Pause");
            }
        }
        private EPause _PauseBak;
        public virtual EPause PauseBak
        {
            get
            {
                return _PauseBak;
            }
            set
            {
                _PauseBak=value;
                NotifyPropertyChanged("PauseBak");
            }
        }
        private EBidPrefer _BidPrefer;
        /// <summary>
        /// BidPrefer is typed as EBidPrefer, while its pair below is not.
        /// </summary>
        public virtual EBidPrefer BidPrefer
        {
            get
            {
                return _BidPrefer;
            }
            set
            {
                _BidPrefer=value;
                NotifyPropertyChanged("BidPrefer");
            }
        }
        private short _BidPreferBak;
        /// <summary>
        /// BidPreferBak is a raw short rather than an EBidPrefer, so any short is accepted, whether
        /// or not EBidPrefer defines it. Its storage read and write need no enum conversion.
        /// </summary>
        public virtual short BidPreferBak
        {
            get
            {
                return _BidPreferBak;
            }
            set
            {
                _BidPreferBak=value;
                NotifyPropertyChanged("BidPreferBak");
            }
        }
        private ERmktPause _RmktPause;
        /// <summary>
        /// The RmktPause pair is stored as a short-backed enum.
        /// </summary>
        public virtual ERmktPause RmktPause
        {
            get
            {
                return _RmktPause;
            }
            set
            {
                _RmktPause=value;
                NotifyPropertyChanged("RmktPause");
            }
        }
        private ERmktPause _RmktPauseBak;
        public virtual ERmktPause RmktPauseBak
        {
            get
            {
                return _RmktPauseBak;
            }
            set
            {
                _RmktPauseBak=value;
                NotifyPropertyChanged("RmktPauseBak");
            }
        }
        private string _Schedule;
        /// <summary>
        /// Schedule, Regions, Negative, ExactNegative and ExcludeIps are each a single string. This
        /// class stores and returns them unchanged, null included, and never looks inside them.
        /// </summary>
        public virtual string Schedule
        {
            get
            {
                return _Schedule;
            }
            set
            {
                _Schedule=value;
                NotifyPropertyChanged("Schedule");
            }
        }
        private string _ScheduleBak;
        public virtual string ScheduleBak
        {
            get
            {
                return _ScheduleBak;
            }
            set
            {
                _ScheduleBak=value;
                NotifyPropertyChanged("ScheduleBak");
            }
        }
        private string _Regions;
        public virtual string Regions
        {
            get
            {
                return _Regions;
            }
            set
            {
                _Regions=value;
                NotifyPropertyChanged("Regions");
            }
        }
        private string _RegionsBak;
        public virtual string RegionsBak
        {
            get
            {
                return _RegionsBak;
            }
            set
            {
                _RegionsBak=value;
                NotifyPropertyChanged("RegionsBak");
            }
        }
        private string _Negative;
        public virtual string Negative
        {
            get
            {
                return _Negative;
            }
            set
            {
                _Negative=value;
                NotifyPropertyChanged("Negative");
            }
        }
        private string _NegativeBak;
        public virtual string NegativeBak
        {
            get
            {
                return _NegativeBak;
            }
            set
            {
                _NegativeBak=value;
                NotifyPropertyChanged("NegativeBak");
            }
        }
        private string _ExactNegative;
        public virtual string ExactNegative
        {
            get
            {
                return _ExactNegative;
            }
            set
            {
                _ExactNegative=value;
                NotifyPropertyChanged("ExactNegative");
            }
        }
        private string _ExactNegativeBak;
        public virtual string ExactNegativeBak
        {
            get
            {
                return _ExactNegativeBak;
            }
            set
            {
                _ExactNegativeBak=value;
                NotifyPropertyChanged("ExactNegativeBak");
            }
        }
        private string _ExcludeIps;
        public virtual string ExcludeIps
        {
            get
            {
                return _ExcludeIps;
            }
            set
            {
                _ExcludeIps=value;
                NotifyPropertyChanged("ExcludeIps");
            }
        }
        private string _ExcludeIpsBak;
        public virtual string ExcludeIpsBak
        {
            get
            {
                return _ExcludeIpsBak;
            }
            set
            {
                _ExcludeIpsBak=value;
                NotifyPropertyChanged("ExcludeIpsBak");
            }
        }
        private EShowProb _ShowProb;
        /// <summary>
        /// The ShowProb and Device pairs are short-backed enums in storage.
        /// </summary>
        public virtual EShowProb ShowProb
        {
            get
            {
                return _ShowProb;
            }
            set
            {
                _ShowProb=value;
                NotifyPropertyChanged("ShowProb");
            }
        }
        private EShowProb _ShowProbBak;
        public virtual EShowProb ShowProbBak
        {
            get
            {
                return _ShowProbBak;
            }
            set
            {
                _ShowProbBak=value;
                NotifyPropertyChanged("ShowProbBak");
            }
        }
        private EDeviceType _Device;
        public virtual EDeviceType Device
        {
            get
            {
                return _Device;
            }
            set
            {
                _Device=value;
                NotifyPropertyChanged("Device");
            }
        }
        private EDeviceType _DeviceBak;
        public virtual EDeviceType DeviceBak
        {
            get
            {
                return _DeviceBak;
            }
            set
            {
                _DeviceBak=value;
                NotifyPropertyChanged("DeviceBak");
            }
        }
        private double _PriceRatio;
        /// <summary>
        /// PriceRatio, PCPriceRatio and RmktPriceRatio are doubles held exactly as given. Their
        /// SqlSet methods require a boxed double, so a boxed float or decimal throws
        /// InvalidCastException even though either converts implicitly in ordinary code.
        /// </summary>
        public virtual double PriceRatio
        {
            get
            {
                return _PriceRatio;
            }
            set
            {
                _PriceRatio=value;
                NotifyPropertyChanged("PriceRatio");
            }
        }
        private double _PriceRatioBak;
        public virtual double PriceRatioBak
        {
            get
            {
                return _PriceRatioBak;
            }
            set
            {
                _PriceRatioBak=value;
                NotifyPropertyChanged("PriceRatioBak");
            }
        }
        private double _PCPriceRatio;
        public virtual double PCPriceRatio
        {
            get
            {
                return _PCPriceRatio;
            }
            set
            {
                _PCPriceRatio=value;
                NotifyPropertyChanged("PCPriceRatio");
            }
        }
        private double _PCPriceRatioBak;
        public virtual double PCPriceRatioBak
        {
            get
            {
                return _PCPriceRatioBak;
            }
            set
            {
                _PCPriceRatioBak=value;
                NotifyPropertyChanged("PCPriceRatioBak");
            }
        }
        private double _RmktPriceRatio;
        public virtual double RmktPriceRatio
        {
            get
            {
                return _RmktPriceRatio;
            }
            set
            {
                _RmktPriceRatio=value;
                NotifyPropertyChanged("RmktPriceRatio");
            }
        }
        private double _RmktPriceRatioBak;
        public virtual double RmktPriceRatioBak
        {
            get
            {
                return _RmktPriceRatioBak;
            }
            set
            {
                _RmktPriceRatioBak=value;
                NotifyPropertyChanged("RmktPriceRatioBak");
            }
        }
        private EDynamicStatus _IsDynamicHotRedirect;
        /// <summary>
        /// The four IsDynamic pairs share EDynamicStatus, and each value maps to a short in
        /// storage.
        /// </summary>
        public virtual EDynamicStatus IsDynamicHotRedirect
        {
            get
            {
                return _IsDynamicHotRedirect;
            }
            set
            {
                _IsDynamicHotRedirect=value;
                NotifyPropertyChanged("IsDynamicHotRedirect");
            }
        }
        private EDynamicStatus _IsDynamicHotRedirectBak;
        public virtual EDynamicStatus IsDynamicHotRedirectBak
        {
            get
            {
                return _IsDynamicHotRedirectBak;
            }
            set
            {
                _IsDynamicHotRedirectBak=value;
                NotifyPropertyChanged("IsDynamicHotRedirectBak");
            }
        }
        private EDynamicStatus _IsDynamicTagSublink;
        public virtual EDynamicStatus IsDynamicTagSublink
        {
            get
            {
                return _IsDynamicTagSublink;
            }
            set
            {
                _IsDynamicTagSublink=value;
                NotifyPropertyChanged("IsDynamicTagSublink");
            }
        }
        private EDynamicStatus _IsDynamicTagSublinkBak;
        public virtual EDynamicStatus IsDynamicTagSublinkBak
        {
            get
            {
                return _IsDynamicTagSublinkBak;
            }
            set
            {
                _IsDynamicTagSublinkBak=value;
                NotifyPropertyChanged("IsDynamicTagSublinkBak");
            }
        }
        private EDynamicStatus _IsDynamicCreative;
        public virtual EDynamicStatus IsDynamicCreative
        {
            get
            {
                return _IsDynamicCreative;
            }
            set
            {
                _IsDynamicCreative=value;
                NotifyPropertyChanged("IsDynamicCreative");
            }
        }
        private EDynamicStatus _IsDynamicCreativeBak;
        public virtual EDynamicStatus IsDynamicCreativeBak
        {
            get
            {
                return _IsDynamicCreativeBak;
            }
            set
            {
                _IsDynamicCreativeBak=value;
                NotifyPropertyChanged("IsDynamicCreativeBak");
            }
        }
        private EDynamicStatus _IsDynamicTitle;
        public virtual EDynamicStatus IsDynamicTitle
        {
            get
            {
                return _IsDynamicTitle;
            }
            set
            {
                _IsDynamicTitle=value;
                NotifyPropertyChanged("IsDynamicTitle");
            }
        }
        private EDynamicStatus _IsDynamicTitleBak;
        public virtual EDynamicStatus IsDynamicTitleBak
        {
            get
            {
                return _IsDynamicTitleBak;
            }
            set
            {
                _IsDynamicTitleBak=value;
                NotifyPropertyChanged("IsDynamicTitleBak");
            }
        }
        private string _BudgetOfflineTime;
        /// <summary>
        /// BudgetOfflineTime is kept as a string, not a DateTime, and it has no Bak pair.
        /// </summary>
        public virtual string BudgetOfflineTime
        {
            get
            {
                return _BudgetOfflineTime;
            }
            set
            {
                _BudgetOfflineTime=value;
                NotifyPropertyChanged("BudgetOfflineTime");
            }
        }
        private ECampaignType _CampaignType;
        /// <summary>
        /// CampaignType has no Bak pair and maps to a short in storage.
        /// </summary>
        public virtual ECampaignType CampaignType
        {
            get
            {
                return _CampaignType;
            }
            set
            {
                _CampaignType=value;
                NotifyPropertyChanged("CampaignType");
            }
        }
        private DateTime _LastUpdateTime;
        /// <summary>
        /// No other setter updates LastUpdateTime, so callers must assign it themselves.
        /// SqlSetLastUpdateTime needs a boxed DateTime.
        /// </summary>
        public virtual DateTime LastUpdateTime
        {
            get
            {
                return _LastUpdateTime;
            }
            set
            {
                _LastUpdateTime=value;
                NotifyPropertyChanged("LastUpdateTime");
            }
        }
		/// <summary>
		/// Subscribers receive one event per property assignment, including every assignment Copy
		/// makes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
	
		/// <summary>
		/// Because it is public, code outside the class can raise a change notification under any
		/// name, even one that matches no property.
		/// </summary>
		public void NotifyPropertyChanged(string info)
		{
			// With no subscribers the event field is null and nothing happens, so the setters also
			// work on an instance that nothing is bound to.
			if (PropertyChanged != null)
			{
				// The sender is this instance, and the arguments carry only the property name, not
				// the old or new value.
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}

		/// <summary>
		/// Copies all 54 values from aSource through the public setters. Each assignment raises its
		/// own PropertyChanged, so a non-null source produces 54 events. Values are read through
		/// aSource's properties, so any overrides on the source apply.
		/// </summary>
		public virtual void Copy(JW_Plan  aSource)
		{
			// A null source leaves this instance unchanged and raises no events, rather than
			// throwing.
			if (aSource == null)
			{
			    return;
			}
			// Values are assigned in declaration order, starting with UUID. A handler that runs
			// during the copy can therefore see a mix of new and old values until the last line.
			// The PropertyChanged subscribers of aSource are not copied; this instance keeps its
			// own.
			this.UUID=aSource.UUID;
			this.ID=aSource.ID;
			this.LocalStatus=aSource.LocalStatus;
			this.OnlineStatus=aSource.OnlineStatus;
			this.RepeatStatus=aSource.RepeatStatus;
			this.ConflictsStatus=aSource.ConflictsStatus;
			this.ChildStatus=aSource.ChildStatus;
			this.Tag=aSource.Tag;
			this.TagBak=aSource.TagBak;
			this.Name=aSource.Name;
			this.NameBak=aSource.NameBak;
			this.PinYin=aSource.PinYin;
			this.PinYinBak=aSource.PinYinBak;
			this.Repeat=aSource.Repeat;
			this.RepeatBak=aSource.RepeatBak;
			this.Budget=aSource.Budget;
			this.BudgetBak=aSource.BudgetBak;
			this.Pause=aSource.Pause;
			this.PauseBak=aSource.PauseBak;
			this.BidPrefer=aSource.BidPrefer;
			// BidPreferBak is copied as a short, matching its raw type, while BidPrefer above is
			// copied as an enum.
			this.BidPreferBak=aSource.BidPreferBak;
			this.RmktPause=aSource.RmktPause;
			this.RmktPauseBak=aSource.RmktPauseBak;
			this.Schedule=aSource.Schedule;
			this.ScheduleBak=aSource.ScheduleBak;
			this.Regions=aSource.Regions;
			this.RegionsBak=aSource.RegionsBak;
			this.Negative=aSource.Negative;
			this.NegativeBak=aSource.NegativeBak;
			this.ExactNegative=aSource.ExactNegative;
			this.ExactNegativeBak=aSource.ExactNegativeBak;
			this.ExcludeIps=aSource.ExcludeIps;
			this.ExcludeIpsBak=aSource.ExcludeIpsBak;
			this.ShowProb=aSource.ShowProb;
			this.ShowProbBak=aSource.ShowProbBak;
			this.Device=aSource.Device;
			this.DeviceBak=aSource.DeviceBak;
			this.PriceRatio=aSource.PriceRatio;
			this.PriceRatioBak=aSource.PriceRatioBak;
			this.PCPriceRatio=aSource.PCPriceRatio;
			this.PCPriceRatioBak=aSource.PCPriceRatioBak;
			this.RmktPriceRatio=aSource.RmktPriceRatio;
			this.RmktPriceRatioBak=aSource.RmktPriceRatioBak;
			this.IsDynamicHotRedirect=aSource.IsDynamicHotRedirect;
			this.IsDynamicHotRedirectBak=aSource.IsDynamicHotRedirectBak;
			this.IsDynamicTagSublink=aSource.IsDynamicTagSublink;
			this.IsDynamicTagSublinkBak=aSource.IsDynamicTagSublinkBak;
			this.IsDynamicCreative=aSource.IsDynamicCreative;
			this.IsDynamicCreativeBak=aSource.IsDynamicCreativeBak;
			this.IsDynamicTitle=aSource.IsDynamicTitle;
			this.IsDynamicTitleBak=aSource.IsDynamicTitleBak;
			this.BudgetOfflineTime=aSource.BudgetOfflineTime;
			this.CampaignType=aSource.CampaignType;
			// LastUpdateTime is copied as is, not reset to the current time.
			this.LastUpdateTime=aSource.LastUpdateTime;
		}
        /// <summary>
        /// Computed once when the type is first initialized and shared by every instance, so
        /// whatever JWHelp.GetTableName returns at that moment is kept for the life of the process.
        /// If the call throws, every later use of the type fails with TypeInitializationException.
        /// </summary>
        public static readonly string TableName=JWHelp.GetTableName();
        /// <summary>
        /// Holds the key column names as a one-element list containing UUID. Readonly fixes only
        /// the reference: the list's contents can still be changed, and any change is seen by every
        /// user of the type.
        /// </summary>
        public static readonly List<string> Primarykey=new List<string>{ "UUID" };
		/// <summary>
		/// Each SqlSet method takes a raw value as object and unboxes it straight into the backing
		/// field, skipping the property setter, so loading from storage raises no PropertyChanged.
		/// NoInlining keeps every one of these a separate call that the JIT does not inline. For a
		/// value-type field, a null argument makes the unbox throw NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetUUID(object value)
		{
			// Unboxing needs the exact boxed type. A boxed long works, but a boxed int or decimal
			// throws InvalidCastException even when the number would fit.
			this._UUID=(long)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetID(object value)
		{
			this._ID=(long)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetLocalStatus(object value)
		{
			// A string field accepts null without error. Any object that is not a string throws
			// InvalidCastException.
			this._LocalStatus=(string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetOnlineStatus(object value)
		{
			// The conversion takes two steps: unbox as a short, then convert to the enum. A boxed
			// short 2 becomes (EOnlineStatus)2, while a boxed int 2 fails at the unbox. No check
			// is made that the number is a defined member of the enum.
			this._OnlineStatus=(EOnlineStatus)(short)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetRepeatStatus(object value)
		{
			// Expects a boxed int, unlike the short-backed enum setters around it.
			this._RepeatStatus=(int)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetConflictsStatus(object value)
		{
			this._ConflictsStatus=(int)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetChildStatus(object value)
		{
			// The same unbox-to-short, then enum conversion, applies to every enum-typed field
			// from here on.
			this._ChildStatus=(EChildStatus)(short)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetTag(object value)
		{
			this._Tag=(ETagType)(short)value;
		}	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetTagBak(object value)
		{
			this._TagBak=(ETagType)(short)value;
		}	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetName(object value)
		{
			this._Name=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetNameBak(object value)
		{
			this._NameBak=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetPinYin(object value)
		{
			this._PinYin=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetPinYinBak(object value)
		{
			this._PinYinBak=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetRepeat(object value)
		{
			this._Repeat=(long)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetRepeatBak(object value)
		{
			this._RepeatBak=(long)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetBudget(object value)
		{
			this._Budget=(double)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetBudgetBak(object value)
		{
			this._BudgetBak=(double)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetPause(object value)
		{
			this._Pause=(EPause)(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetPauseBak(object value)
		{
			this._PauseBak=(EPause)(short)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetBidPrefer(object value)
		{
			this._BidPrefer=(EBidPrefer)(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetBidPreferBak(object value)
		{
			// Stored as a short with no enum step. SqlSetBidPreferBak and SqlSetBidPrefer accept
			// the same boxed short but keep it in fields of different types.
			this._BidPreferBak=(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetRmktPause(object value)
		{
			this._RmktPause=(ERmktPause)(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetRmktPauseBak(object value)
		{
			this._RmktPauseBak=(ERmktPause)(short)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetSchedule(object value)
		{
			this._Schedule=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetScheduleBak(object value)
		{
			this._ScheduleBak=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetRegions(object value)
		{
			this._Regions=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetRegionsBak(object value)
		{
			this._RegionsBak=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetNegative(object value)
		{
			this._Negative=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetNegativeBak(object value)
		{
			this._NegativeBak=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetExactNegative(object value)
		{
			this._ExactNegative=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetExactNegativeBak(object value)
		{
			this._ExactNegativeBak=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetExcludeIps(object value)
		{
			this._ExcludeIps=(string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetExcludeIpsBak(object value)
		{
			this._ExcludeIpsBak=(string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetShowProb(object value)
		{
			this._ShowProb=(EShowProb)(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetShowProbBak(object value)
		{
			this._ShowProbBak=(EShowProb)(short)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetDevice(object value)
		{
			this._Device=(EDeviceType)(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetDeviceBak(object value)
		{
			this._DeviceBak=(EDeviceType)(short)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetPriceRatio(object value)
		{
			this._PriceRatio=(double)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetPriceRatioBak(object value)
		{
			this._PriceRatioBak=(double)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetPCPriceRatio(object value)
		{
			this._PCPriceRatio=(double)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetPCPriceRatioBak(object value)
		{
			this._PCPriceRatioBak=(double)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetRmktPriceRatio(object value)
		{
			this._RmktPriceRatio=(double)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetRmktPriceRatioBak(object value)
		{
			this._RmktPriceRatioBak=(double)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetIsDynamicHotRedirect(object value)
		{
			// Each IsDynamic setter unboxes a short and stores it as EDynamicStatus, with no range
			// check.
			this._IsDynamicHotRedirect=(EDynamicStatus)(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetIsDynamicHotRedirectBak(object value)
		{
			this._IsDynamicHotRedirectBak=(EDynamicStatus)(short)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetIsDynamicTagSublink(object value)
		{
			this._IsDynamicTagSublink=(EDynamicStatus)(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetIsDynamicTagSublinkBak(object value)
		{
			this._IsDynamicTagSublinkBak=(EDynamicStatus)(short)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetIsDynamicCreative(object value)
		{
			this._IsDynamicCreative=(EDynamicStatus)(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetIsDynamicCreativeBak(object value)
		{
			this._IsDynamicCreativeBak=(EDynamicStatus)(short)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetIsDynamicTitle(object value)
		{
			this._IsDynamicTitle=(EDynamicStatus)(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetIsDynamicTitleBak(object value)
		{
			this._IsDynamicTitleBak=(EDynamicStatus)(short)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetBudgetOfflineTime(object value)
		{
			// BudgetOfflineTime arrives as a string and is stored without parsing.
			this._BudgetOfflineTime=(string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetCampaignType(object value)
		{
			// CampaignType uses the same unbox-to-short, then enum conversion, as the other enum
			// setters.
			this._CampaignType=(ECampaignType)(short)value;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
				public virtual void SqlSetLastUpdateTime(object value)
		{
			// Needs a boxed DateTime, whose value and Kind are kept exactly as read, with no time
			// zone conversion.
			this._LastUpdateTime=(DateTime)value;
		}
	
		/// <summary>
		/// Each SqlGet method reads through the public property, not the field, so a property
		/// override in a derived type changes what is written to storage. Like the setters, they
		/// are marked NoInlining.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual long SqlGetUUID()
		{
			return this.UUID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual long SqlGetID()
		{
			return this.ID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual string SqlGetLocalStatus()
		{
			return this.LocalStatus;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetOnlineStatus()
		{
			// Enums go out as their short value, the inverse of SqlSetOnlineStatus. A field
			// holding (EOnlineStatus)5 returns 5, so a Set followed by a Get gives back the same
			// number.
			return (short)this.OnlineStatus;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual int SqlGetRepeatStatus()
		{
			// RepeatStatus and ConflictsStatus go out as int, matching the int their setters
			// unbox.
			return this.RepeatStatus;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual int SqlGetConflictsStatus()
		{
			return this.ConflictsStatus;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetChildStatus()
		{
			return (short)this.ChildStatus;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetTag()
		{
			return (short)this.Tag;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual short SqlGetTagBak()
		{
			return (short)this.TagBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual string SqlGetName()
		{
			// The string getters return null when the value was never set or was loaded as null.
			return this.Name;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual string SqlGetNameBak()
		{
			return this.NameBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual string SqlGetPinYin()
		{
			return this.PinYin;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual string SqlGetPinYinBak()
		{
			return this.PinYinBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual long SqlGetRepeat()
		{
			return this.Repeat;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual long SqlGetRepeatBak()
		{
			return this.RepeatBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual double SqlGetBudget()
		{
			return this.Budget;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual double SqlGetBudgetBak()
		{
			return this.BudgetBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetPause()
		{
			return (short)this.Pause;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual short SqlGetPauseBak()
		{
			return (short)this.PauseBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetBidPrefer()
		{
			return (short)this.BidPrefer;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual short SqlGetBidPreferBak()
		{
			// BidPreferBak is already a short, so this cast changes nothing, and the value comes
			// out exactly as stored.
			return (short)this.BidPreferBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetRmktPause()
		{
			return (short)this.RmktPause;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual short SqlGetRmktPauseBak()
		{
			return (short)this.RmktPauseBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual string SqlGetSchedule()
		{
			return this.Schedule;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual string SqlGetScheduleBak()
		{
			return this.ScheduleBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual string SqlGetRegions()
		{
			return this.Regions;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual string SqlGetRegionsBak()
		{
			return this.RegionsBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual string SqlGetNegative()
		{
			return this.Negative;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual string SqlGetNegativeBak()
		{
			return this.NegativeBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual string SqlGetExactNegative()
		{
			return this.ExactNegative;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual string SqlGetExactNegativeBak()
		{
			return this.ExactNegativeBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual string SqlGetExcludeIps()
		{
			return this.ExcludeIps;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual string SqlGetExcludeIpsBak()
		{
			return this.ExcludeIpsBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetShowProb()
		{
			return (short)this.ShowProb;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual short SqlGetShowProbBak()
		{
			return (short)this.ShowProbBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetDevice()
		{
			return (short)this.Device;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual short SqlGetDeviceBak()
		{
			return (short)this.DeviceBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual double SqlGetPriceRatio()
		{
			return this.PriceRatio;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual double SqlGetPriceRatioBak()
		{
			return this.PriceRatioBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual double SqlGetPCPriceRatio()
		{
			return this.PCPriceRatio;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual double SqlGetPCPriceRatioBak()
		{
			return this.PCPriceRatioBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual double SqlGetRmktPriceRatio()
		{
			return this.RmktPriceRatio;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual double SqlGetRmktPriceRatioBak()
		{
			return this.RmktPriceRatioBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetIsDynamicHotRedirect()
		{
			// Each IsDynamic getter returns its EDynamicStatus as a short, the same type its
			// setter unboxes.
			return (short)this.IsDynamicHotRedirect;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual short SqlGetIsDynamicHotRedirectBak()
		{
			return (short)this.IsDynamicHotRedirectBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetIsDynamicTagSublink()
		{
			return (short)this.IsDynamicTagSublink;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual short SqlGetIsDynamicTagSublinkBak()
		{
			return (short)this.IsDynamicTagSublinkBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetIsDynamicCreative()
		{
			return (short)this.IsDynamicCreative;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual short SqlGetIsDynamicCreativeBak()
		{
			return (short)this.IsDynamicCreativeBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetIsDynamicTitle()
		{
			return (short)this.IsDynamicTitle;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
						public virtual short SqlGetIsDynamicTitleBak()
		{
			return (short)this.IsDynamicTitleBak;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual string SqlGetBudgetOfflineTime()
		{
			return this.BudgetOfflineTime;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual short SqlGetCampaignType()
		{
			// CampaignType leaves as a short, the number SqlSetCampaignType expects back.
			return (short)this.CampaignType;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
							public virtual DateTime SqlGetLastUpdateTime()
		{
			// Returns the stored DateTime unchanged. Before any assignment it is
			// DateTime.MinValue, the default for the type.
			return this.LastUpdateTime;
		}
    }
}

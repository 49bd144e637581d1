/*
 * Holds one account record as a bindable object with two separate ways to read and write its
 * values. The public properties store a value and then raise PropertyChanged, while the SqlSet and
 * SqlGet methods read and write the backing fields directly, turn enums into int or short and
 * back, and raise no events. Copy pulls every value from another instance through the properties,
 * so it notifies once per property. The static constructor fills the shared table name and the
 * single-entry key list from StringTable, and the instance constructor gives every string field an
 * empty value instead of null.
 */
namespace Editor.Domain.EditorDB
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Editor.Domain.CommEnum;

    /// <summary>
    /// Every member is virtual, so a subclass can override any accessor, Copy, or SqlSet/SqlGet
    /// method. Copy goes through the virtual properties, so overridden setters run during a copy.
    /// The SqlSet methods and the constructor write fields directly and bypass those overrides.
    /// </summary>
    public class JW_Account : INotifyPropertyChanged
    {
        /// <summary>
        /// There is one backing field per public property, thirty-six in all. The properties, Copy
        /// and the SqlSet/SqlGet pairs each list these fields separately, so a new field must be
        /// added in every one of those places, or Copy and the Sql methods will not carry it.
        /// </summary>
        private long uuid;
        private long id;
        /// <summary>
        /// Starts as an empty string from the constructor, but the property setter and
        /// SqlSetLocalStatus both accept null, so readers cannot assume it stays non-null.
        /// </summary>
        private string localStatus;
        /// <summary>
        /// Stored as an enum but exchanged through SqlGetOnlineStatus and SqlSetOnlineStatus as
        /// int, as ChildStatus is; most other enum fields here use short.
        /// </summary>
        private EOnlineStatus onlineStatus;
        private EChildStatus childStatus;
        private ETagType tag;
        /// <summary>
        /// Each field whose name ends in Bak sits beside a field of the same stem and has its own
        /// property and Sql pair. Nothing in this class copies a value between the two, so keeping
        /// them in step is up to callers.
        /// </summary>
        private ETagType tagBak;
        /// <summary>
        /// Budget and BudgetBak are plain doubles with no range check; negative values, NaN or
        /// infinity are stored as given.
        /// </summary>
        private double budget;
        private double budgetBak;
        private EBudgetType budgetType;
        private EBudgetType budgetTypeBak;
        private string excludeIps;
        private string excludeIpsBak;
        private string regions;
        private string regionsBak;
        private EDynamicStatus isDynamicTitle;
        private EDynamicStatus isDynamicTitleBak;
        private EDynamicStatus isDynamicCreative;
        private EDynamicStatus isDynamicCreativeBak;
        private EDynamicStatus isDynamicTagSublink;
        private EDynamicStatus isDynamicTagSublinkBak;
        private EDynamicStatus isDynamicHotRedirect;
        private EDynamicStatus isDynamicHotRedirectBak;
        /// <summary>
        /// Balance, PCBalance and MobileBalance are stored independently; this class neither
        /// computes one from the others nor checks that they add up.
        /// </summary>
        private double balance;
        private double pcBalance;
        private double mobileBalance;
        private string name;
        private double totalCost;
        private double totalPayment;
        private string openDomain;
        private string domain;
        /// <summary>
        /// Kept as strings, not as numbers or dates; the class neither parses nor validates their
        /// content.
        /// </summary>
        private string budgetOfflineTime;
        private string weeklyBudget;
        private EUserStat userStat;
        /// <summary>
        /// The only DateTime field. The constructor sets it to DateTime.Now, which is local time,
        /// and SqlSetLastUpdateTime needs a boxed DateTime.
        /// </summary>
        private DateTime lastUpdateTime;
        /// <summary>
        /// Exchanged as int in both directions, with no range limit.
        /// </summary>
        private int userLevel;
        /// <summary>
        /// Set once in the static constructor from a StringTable entry and shared by every
        /// instance.
        /// </summary>
        public static readonly string TableName;
        /// <summary>
        /// The reference is readonly, but the list itself can still be changed, and any Add or
        /// Remove on it is seen by all code that uses the class. It holds one entry after the
        /// static constructor runs.
        /// </summary>
        public static readonly List<string> Primarykey;

        /// <summary>
        /// Every property below has this shape: the getter returns the backing field, and the
        /// setter stores the value and then raises PropertyChanged. There is no equality check, so
        /// assigning the same value again still raises the event. The event fires after the field
        /// already holds the new value, so handlers read the new value.
        /// </summary>
        public virtual long UUID
        {
            // NoInlining keeps each accessor as a real call that the JIT will not inline into its
            // caller; every method in the class carries the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.uuid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.uuid = value;
                // The name sent with the event comes from StringTable by index, not from a
                // literal, so the string a listener receives is whatever that table entry holds.
                this.NotifyPropertyChanged(StringTable.Get(13846));
            }
        }

        public virtual long ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
                this.NotifyPropertyChanged(StringTable.Get(13858));
            }
        }

        public virtual string LocalStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.localStatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.localStatus = value;
                this.NotifyPropertyChanged(StringTable.Get(13866));
            }
        }

        /// <summary>
        /// Enum setters store whatever value they are given; an integer cast to the enum that
        /// matches no declared name is kept as is.
        /// </summary>
        public virtual EOnlineStatus OnlineStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.onlineStatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.onlineStatus = value;
                this.NotifyPropertyChanged(StringTable.Get(13892));
            }
        }

        public virtual EChildStatus ChildStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.childStatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.childStatus = value;
                this.NotifyPropertyChanged(StringTable.Get(13920));
            }
        }

        public virtual ETagType Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tag = value;
                this.NotifyPropertyChanged(StringTable.Get(13946));
            }
        }

        /// <summary>
        /// Like every Bak property, this raises its own notification with its own StringTable
        /// entry, separate from the one Tag raises.
        /// </summary>
        public virtual ETagType TagBak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tagBak;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tagBak = value;
                this.NotifyPropertyChanged(StringTable.Get(13956));
            }
        }

        public virtual double Budget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.budget;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.budget = value;
                this.NotifyPropertyChanged(StringTable.Get(13972));
            }
        }

        public virtual double BudgetBak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.budgetBak;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.budgetBak = value;
                this.NotifyPropertyChanged(StringTable.Get(13988));
            }
        }

        public virtual EBudgetType BudgetType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.budgetType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.budgetType = value;
                this.NotifyPropertyChanged(StringTable.Get(14010));
            }
        }

        public virtual EBudgetType BudgetTypeBak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.budgetTypeBak;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.budgetTypeBak = value;
                this.NotifyPropertyChanged(StringTable.Get(14034));
            }
        }

        /// <summary>
        /// Takes any string, including null; whatever list format the content is meant to follow is
        /// not parsed or checked here.
        /// </summary>
        public virtual string ExcludeIps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.excludeIps;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.excludeIps = value;
                this.NotifyPropertyChanged(StringTable.Get(14064));
            }
        }

        public virtual string ExcludeIpsBak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.excludeIpsBak;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.excludeIpsBak = value;
                this.NotifyPropertyChanged(StringTable.Get(14088));
            }
        }

        public virtual string Regions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.regions;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.regions = value;
                this.NotifyPropertyChanged(StringTable.Get(14118));
            }
        }

        public virtual string RegionsBak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.regionsBak;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.regionsBak = value;
                this.NotifyPropertyChanged(StringTable.Get(14136));
            }
        }

        /// <summary>
        /// The IsDynamic properties are typed EDynamicStatus, not bool, and the Sql methods
        /// exchange them as short.
        /// </summary>
        public virtual EDynamicStatus IsDynamicTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDynamicTitle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDynamicTitle = value;
                this.NotifyPropertyChanged(StringTable.Get(14160));
            }
        }

        public virtual EDynamicStatus IsDynamicTitleBak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDynamicTitleBak;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDynamicTitleBak = value;
                this.NotifyPropertyChanged(StringTable.Get(14192));
            }
        }

        public virtual EDynamicStatus IsDynamicCreative
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDynamicCreative;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDynamicCreative = value;
                this.NotifyPropertyChanged(StringTable.Get(14230));
            }
        }

        public virtual EDynamicStatus IsDynamicCreativeBak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDynamicCreativeBak;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDynamicCreativeBak = value;
                this.NotifyPropertyChanged(StringTable.Get(14268));
            }
        }

        public virtual EDynamicStatus IsDynamicTagSublink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDynamicTagSublink;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDynamicTagSublink = value;
                this.NotifyPropertyChanged(StringTable.Get(14312));
            }
        }

        public virtual EDynamicStatus IsDynamicTagSublinkBak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDynamicTagSublinkBak;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDynamicTagSublinkBak = value;
                this.NotifyPropertyChanged(StringTable.Get(14354));
            }
        }

        public virtual EDynamicStatus IsDynamicHotRedirect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDynamicHotRedirect;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDynamicHotRedirect = value;
                this.NotifyPropertyChanged(StringTable.Get(14402));
            }
        }

        public virtual EDynamicStatus IsDynamicHotRedirectBak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isDynamicHotRedirectBak;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDynamicHotRedirectBak = value;
                this.NotifyPropertyChanged(StringTable.Get(14446));
            }
        }

        public virtual double Balance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.balance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.balance = value;
                this.NotifyPropertyChanged(StringTable.Get(14496));
            }
        }

        public virtual double PCBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pcBalance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.pcBalance = value;
                this.NotifyPropertyChanged(StringTable.Get(14514));
            }
        }

        public virtual double MobileBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.mobileBalance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.mobileBalance = value;
                this.NotifyPropertyChanged(StringTable.Get(14536));
            }
        }

        public virtual string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.name = value;
                this.NotifyPropertyChanged(StringTable.Get(14566));
            }
        }

        /// <summary>
        /// TotalCost and TotalPayment are stored independently; no balance is derived from them
        /// here.
        /// </summary>
        public virtual double TotalCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalCost;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.totalCost = value;
                this.NotifyPropertyChanged(StringTable.Get(14578));
            }
        }

        public virtual double TotalPayment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalPayment;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.totalPayment = value;
                this.NotifyPropertyChanged(StringTable.Get(14600));
            }
        }

        public virtual string OpenDomain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.openDomain;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.openDomain = value;
                this.NotifyPropertyChanged(StringTable.Get(14628));
            }
        }

        public virtual string Domain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.domain;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.domain = value;
                this.NotifyPropertyChanged(StringTable.Get(14652));
            }
        }

        public virtual string BudgetOfflineTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.budgetOfflineTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.budgetOfflineTime = value;
                this.NotifyPropertyChanged(StringTable.Get(14668));
            }
        }

        public virtual string WeeklyBudget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.weeklyBudget;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.weeklyBudget = value;
                this.NotifyPropertyChanged(StringTable.Get(14706));
            }
        }

        public virtual EUserStat UserStat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.userStat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.userStat = value;
                this.NotifyPropertyChanged(StringTable.Get(14734));
            }
        }

        /// <summary>
        /// Only this setter, SqlSetLastUpdateTime and Copy change the timestamp; no other setter
        /// updates it when a field changes.
        /// </summary>
        public virtual DateTime LastUpdateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lastUpdateTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.lastUpdateTime = value;
                this.NotifyPropertyChanged(StringTable.Get(14754));
            }
        }

        public virtual int UserLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.userLevel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.userLevel = value;
                this.NotifyPropertyChanged(StringTable.Get(14786));
            }
        }

        /// <summary>
        /// Raised by every property setter, including each one that Copy calls; the SqlSet methods
        /// and the constructors never raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so outside code can raise the event with any name, including one that matches no
        /// property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPropertyChanged(string info)
        {
            // With no subscribers the field is null and the call does nothing. Otherwise every
            // subscriber runs synchronously on the calling thread, with this object as the sender.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Overwrites all thirty-six values of this instance with those of aSource through the
        /// property setters. That fires thirty-six PropertyChanged events in the order listed, one
        /// per property even where the value is unchanged. Handlers run mid-copy and can see some
        /// properties already copied and others still old. Copying an object onto itself leaves
        /// every value the same but still raises every event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Copy(JW_Account aSource)
        {
            // A null source is ignored: no field changes and no event fires.
            if (aSource != null)
            {
                // Reads go through aSource's properties and writes go through this object's, so a
                // subclass override on either side takes part in the copy.
                this.UUID = aSource.UUID;
                this.ID = aSource.ID;
                this.LocalStatus = aSource.LocalStatus;
                this.OnlineStatus = aSource.OnlineStatus;
                this.ChildStatus = aSource.ChildStatus;
                this.Tag = aSource.Tag;
                this.TagBak = aSource.TagBak;
                this.Budget = aSource.Budget;
                this.BudgetBak = aSource.BudgetBak;
                this.BudgetType = aSource.BudgetType;
                this.BudgetTypeBak = aSource.BudgetTypeBak;
                this.ExcludeIps = aSource.ExcludeIps;
                this.ExcludeIpsBak = aSource.ExcludeIpsBak;
                this.Regions = aSource.Regions;
                this.RegionsBak = aSource.RegionsBak;
                this.IsDynamicTitle = aSource.IsDynamicTitle;
                this.IsDynamicTitleBak = aSource.IsDynamicTitleBak;
                this.IsDynamicCreative = aSource.IsDynamicCreative;
                this.IsDynamicCreativeBak = aSource.IsDynamicCreativeBak;
                this.IsDynamicTagSublink = aSource.IsDynamicTagSublink;
                this.IsDynamicTagSublinkBak = aSource.IsDynamicTagSublinkBak;
                this.IsDynamicHotRedirect = aSource.IsDynamicHotRedirect;
                this.IsDynamicHotRedirectBak = aSource.IsDynamicHotRedirectBak;
                this.Balance = aSource.Balance;
                this.PCBalance = aSource.PCBalance;
                this.MobileBalance = aSource.MobileBalance;
                // Strings are assigned by reference; .NET strings are immutable, so a later change
                // on either object cannot affect the other.
                this.Name = aSource.Name;
                this.TotalCost = aSource.TotalCost;
                this.TotalPayment = aSource.TotalPayment;
                this.OpenDomain = aSource.OpenDomain;
                this.Domain = aSource.Domain;
                this.BudgetOfflineTime = aSource.BudgetOfflineTime;
                this.WeeklyBudget = aSource.WeeklyBudget;
                this.UserStat = aSource.UserStat;
                // LastUpdateTime is copied from the source, not refreshed, so the copy keeps the
                // source's timestamp.
                this.LastUpdateTime = aSource.LastUpdateTime;
                this.UserLevel = aSource.UserLevel;
            }
        }

        /// <summary>
        /// The SqlSet methods write a backing field directly from an object and skip the property
        /// setter, so no PropertyChanged event fires. Each one unboxes with a cast, and C# requires
        /// the boxed type to match exactly. A boxed int passed here, null, or DBNull throws instead
        /// of being converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetUUID(object value)
        {
            this.uuid = (long) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetID(object value)
        {
            this.id = (long) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetLocalStatus(object value)
        {
            // This is a reference cast, so null passes through and replaces the empty string the
            // constructor set. Any object that is not a string, such as DBNull, throws
            // InvalidCastException.
            this.localStatus = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetOnlineStatus(object value)
        {
            // Unboxes as int first and then converts to the enum, so the object must hold an int.
            // A boxed short or long throws InvalidCastException.
            this.onlineStatus = (EOnlineStatus) ((int) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetChildStatus(object value)
        {
            this.childStatus = (EChildStatus) ((int) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetTag(object value)
        {
            // Read as short, so the object must be a boxed short. For example, (object)(short)2
            // stores the enum value 2, while (object)2, a boxed int, fails the unbox.
            this.tag = (ETagType) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetTagBak(object value)
        {
            this.tagBak = (ETagType) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetBudget(object value)
        {
            // Needs a boxed double; a boxed float, decimal or int throws instead of widening.
            this.budget = (double) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetBudgetBak(object value)
        {
            this.budgetBak = (double) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetBudgetType(object value)
        {
            this.budgetType = (EBudgetType) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetBudgetTypeBak(object value)
        {
            this.budgetTypeBak = (EBudgetType) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetExcludeIps(object value)
        {
            this.excludeIps = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetExcludeIpsBak(object value)
        {
            this.excludeIpsBak = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetRegions(object value)
        {
            this.regions = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetRegionsBak(object value)
        {
            this.regionsBak = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetIsDynamicTitle(object value)
        {
            this.isDynamicTitle = (EDynamicStatus) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetIsDynamicTitleBak(object value)
        {
            this.isDynamicTitleBak = (EDynamicStatus) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetIsDynamicCreative(object value)
        {
            this.isDynamicCreative = (EDynamicStatus) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetIsDynamicCreativeBak(object value)
        {
            this.isDynamicCreativeBak = (EDynamicStatus) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetIsDynamicTagSublink(object value)
        {
            this.isDynamicTagSublink = (EDynamicStatus) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetIsDynamicTagSublinkBak(object value)
        {
            this.isDynamicTagSublinkBak = (EDynamicStatus) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetIsDynamicHotRedirect(object value)
        {
            this.isDynamicHotRedirect = (EDynamicStatus) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetIsDynamicHotRedirectBak(object value)
        {
            this.isDynamicHotRedirectBak = (EDynamicStatus) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetBalance(object value)
        {
            this.balance = (double) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetPCBalance(object value)
        {
            this.pcBalance = (double) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetMobileBalance(object value)
        {
            this.mobileBalance = (double) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetName(object value)
        {
            this.name = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetTotalCost(object value)
        {
            this.totalCost = (double) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetTotalPayment(object value)
        {
            this.totalPayment = (double) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetOpenDomain(object value)
        {
            this.openDomain = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetDomain(object value)
        {
            this.domain = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetBudgetOfflineTime(object value)
        {
            this.budgetOfflineTime = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetWeeklyBudget(object value)
        {
            this.weeklyBudget = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetUserStat(object value)
        {
            // Read as short like the tag and budget-type fields; it overwrites the constructor's
            // default of EUserStat.Effect.
            this.userStat = (EUserStat) ((short) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetLastUpdateTime(object value)
        {
            // Needs a boxed DateTime. The value is stored with whatever Kind it carries and is not
            // converted to local time.
            this.lastUpdateTime = (DateTime) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SqlSetUserLevel(object value)
        {
            // Unboxes as int and stores the integer without a range check.
            this.userLevel = (int) value;
        }

        /// <summary>
        /// The SqlGet methods return backing fields without raising events. Each enum comes back as
        /// the integral type its SqlSet counterpart unboxes: int for OnlineStatus and ChildStatus,
        /// short for the rest. Boxing a getter's result and passing it to the matching setter
        /// restores the value; for example, SqlSetTag((object)SqlGetTag()) leaves tag unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long SqlGetUUID()
        {
            return this.uuid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long SqlGetID()
        {
            return this.id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string SqlGetLocalStatus()
        {
            return this.localStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int SqlGetOnlineStatus()
        {
            // Returns the enum's numeric value as int; the value is not checked against the enum's
            // declared names.
            return (int) this.onlineStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int SqlGetChildStatus()
        {
            return (int) this.childStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetTag()
        {
            // Returns the enum's numeric value as short. A value that does not fit in short will
            // not survive a round trip through SqlSetTag.
            return (short) this.tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetTagBak()
        {
            return (short) this.tagBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double SqlGetBudget()
        {
            return this.budget;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double SqlGetBudgetBak()
        {
            return this.budgetBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetBudgetType()
        {
            return (short) this.budgetType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetBudgetTypeBak()
        {
            return (short) this.budgetTypeBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string SqlGetExcludeIps()
        {
            return this.excludeIps;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string SqlGetExcludeIpsBak()
        {
            return this.excludeIpsBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string SqlGetRegions()
        {
            return this.regions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string SqlGetRegionsBak()
        {
            return this.regionsBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetIsDynamicTitle()
        {
            return (short) this.isDynamicTitle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetIsDynamicTitleBak()
        {
            return (short) this.isDynamicTitleBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetIsDynamicCreative()
        {
            return (short) this.isDynamicCreative;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetIsDynamicCreativeBak()
        {
            return (short) this.isDynamicCreativeBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetIsDynamicTagSublink()
        {
            return (short) this.isDynamicTagSublink;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetIsDynamicTagSublinkBak()
        {
            return (short) this.isDynamicTagSublinkBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetIsDynamicHotRedirect()
        {
            return (short) this.isDynamicHotRedirect;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetIsDynamicHotRedirectBak()
        {
            return (short) this.isDynamicHotRedirectBak;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double SqlGetBalance()
        {
            return this.balance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double SqlGetPCBalance()
        {
            return this.pcBalance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double SqlGetMobileBalance()
        {
            return this.mobileBalance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string SqlGetName()
        {
            return this.name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double SqlGetTotalCost()
        {
            return this.totalCost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double SqlGetTotalPayment()
        {
            return this.totalPayment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string SqlGetOpenDomain()
        {
            return this.openDomain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string SqlGetDomain()
        {
            return this.domain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string SqlGetBudgetOfflineTime()
        {
            return this.budgetOfflineTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string SqlGetWeeklyBudget()
        {
            return this.weeklyBudget;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short SqlGetUserStat()
        {
            return (short) this.userStat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DateTime SqlGetLastUpdateTime()
        {
            return this.lastUpdateTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int SqlGetUserLevel()
        {
            return this.userLevel;
        }

        /// <summary>
        /// Sets only the fields that need a non-default start. The doubles, longs and UserLevel
        /// stay at zero, and the other enums keep the value 0, whether or not a member is declared
        /// for it. Fields are written directly, so no event fires during construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JW_Account()
        {
            // Strings start empty rather than null, so a fresh instance can be read without null
            // checks; the setters, Copy or the SqlSet methods can still store null later.
            this.localStatus = string.Empty;
            // OnlineStatus starts at None. Apart from UserStat, every other enum, including the
            // Bak ones, starts at zero.
            this.onlineStatus = EOnlineStatus.None;
            this.excludeIps = string.Empty;
            this.excludeIpsBak = string.Empty;
            this.regions = string.Empty;
            this.regionsBak = string.Empty;
            this.name = string.Empty;
            this.openDomain = string.Empty;
            this.domain = string.Empty;
            this.budgetOfflineTime = string.Empty;
            this.weeklyBudget = string.Empty;
            // UserStat is the only short-stored enum given an explicit starting value.
            this.userStat = EUserStat.Effect;
            // Stamped with the local time of construction; a caller that never assigns
            // LastUpdateTime reads back this moment.
            this.lastUpdateTime = DateTime.Now;
        }

        /// <summary>
        /// Runs once, before the class is first used, and reads two StringTable entries. If
        /// StringTable.Get throws here, the type fails to initialise, and every later use of
        /// JW_Account throws TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static JW_Account()
        {
            // Every instance sees this one value; it is never recomputed.
            TableName = StringTable.Get(14808);
            // Primarykey is built with exactly one element.
            Primarykey = new List<string> { StringTable.Get(14832) };
        }
    }
}

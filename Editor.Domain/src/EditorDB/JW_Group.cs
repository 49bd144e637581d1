/*
 * Holds one row of the t_jw_group table as an object that notifies listeners when its properties
 * change, so it can be bound to. Two access paths share the same private fields. The public
 * properties raise PropertyChanged on every set. The SqlSet and SqlGet methods read and write the
 * fields directly with no notification, and turn enums into and out of boxed int or short values.
 * Most values come in pairs, a working field and a matching Bak field, and Copy moves every pair
 * from another instance through the notifying setters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel;
using Editor.Domain.CommEnum;
namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// Every public setter stores its value and then raises PropertyChanged, even when the new
    /// value equals the old one, so a listener gets exactly one event per assignment. No setter
    /// validates, clamps or compares anything. All members are virtual, so a subclass can override
    /// any accessor.
    /// </summary>
    public class JW_Group:INotifyPropertyChanged
    {
        //property var
                private long _uuid;
        /// <summary>
        /// Kept apart from _uuid: Primarykey names only UUID as the identifying column, and nothing
        /// in this class ties ID to UUID or checks either for uniqueness.
        /// </summary>
        private long _id;
        /// <summary>
        /// The plan is referenced by both its UUID and its ID. The two are stored independently and
        /// never checked against each other or against any plan object.
        /// </summary>
        private long _planUuid;
        private long _planId;
        /// <summary>
        /// A free-form string rather than an enum. The constructor sets it to an empty string, but
        /// the setter and SqlSetLocalStatus both accept null.
        /// </summary>
        private string _localStatus;
        /// <summary>
        /// The constructor sets this to EOnlineStatus.None. Storage goes through a boxed int,
        /// unlike the other enums here, which go through short.
        /// </summary>
        private Editor.Domain.CommEnum.EOnlineStatus _onlineStatus;
        /// <summary>
        /// An int, while _conflictsStatus below is a short. The matching SqlSet methods unbox
        /// these, so each needs a boxed value of exactly that type.
        /// </summary>
        private int _repeatStatus;
        private short _conflictsStatus;
        /// <summary>
        /// With no explicit initial value, ChildStatus, Tag, TagBak, Pause and PauseBak start at
        /// their enum's zero value.
        /// </summary>
        private Editor.Domain.CommEnum.EChildStatus _childStatus;
        private Editor.Domain.CommEnum.ETagType _tag;
        /// <summary>
        /// Each Bak field has the same type as its working field, except the BidPrefer pair. The
        /// class never derives one from the other; only the setters, Copy and the SqlSet methods
        /// write them.
        /// </summary>
        private Editor.Domain.CommEnum.ETagType _tagBak;
        private string _name;
        private string _nameBak;
        private string _pinYin;
        private string _pinYinBak;
        private long _repeat;
        private long _repeatBak;
        private double _price;
        private double _priceBak;
        private double _exactRatio;
        private double _exactRatioBak;
        private double _phraseRatio;
        private double _phraseRatioBak;
        private double _broadRatio;
        private double _broadRatioBak;
        private string _negative;
        private string _negativeBak;
        private string _exactNegative;
        private string _exactNegativeBak;
        private Editor.Domain.CommEnum.EPause _pause;
        private Editor.Domain.CommEnum.EPause _pauseBak;
        private DateTime _lastUpdateTime;
        /// <summary>
        /// An enum here, while _bidPreferBak below is a plain short. Comparing the pair means
        /// converting, for example via SqlGetBidPrefer, which yields the short form.
        /// </summary>
        private Editor.Domain.CommEnum.EBidPrefer _bidPrefer;
        /// <summary>
        /// Not converted to or from EBidPrefer anywhere in this class, so a value outside that enum
        /// is stored unchanged.
        /// </summary>
        private short _bidPreferBak;
        private double _priceRatio;
        private double _priceRatioBak;
        private double _pcPriceRatio;
        private double _pcPriceRatioBak;
        /// <summary>
        /// A raw short with no enum, so any short value is accepted and stored unchanged.
        /// </summary>
        private short _matchPriceStatus;
        private short _matchPriceStatusBak;

        /// <summary>
        /// Fields are assigned directly, so constructing an instance raises no PropertyChanged
        /// events. Numeric fields keep their default of zero.
        /// </summary>
        public JW_Group()
        {
            // Strings start as empty rather than null, so the string getters return a non-null
            // value until something assigns null.
            _localStatus = string.Empty;
            _onlineStatus = Editor.Domain.CommEnum.EOnlineStatus.None;
            _name = string.Empty;
            _nameBak = string.Empty;
            _pinYin = string.Empty;
            _pinYinBak = string.Empty;
            _negative = string.Empty;
            _negativeBak = string.Empty;
            _exactNegative = string.Empty;
            _exactNegativeBak = string.Empty;
            // Local clock time at construction. SqlSetLastUpdateTime or the setter replaces it
            // when a stored row is loaded.
            _lastUpdateTime = DateTime.Now;
            // BidPrefer starts at PC, while BidPreferBak stays at its default of zero.
            _bidPrefer = Editor.Domain.CommEnum.EBidPrefer.PC;
        }

        /// <summary>
        ///	主键
        /// </summary>
        ///
        public virtual long UUID
        {
            // Returns the stored value directly, with no lazy loading or computation.
            get
            {
                return _uuid;
            }
            set
            {

                _uuid = value;
                // The notification comes after the assignment, so a handler that reads UUID inside
                // the event already sees the new value.
                NotifyPropertyChanged("UUID");
        }


        }


        /// <summary>
        ///	ID
        /// </summary>
        ///
        public virtual long ID
        {
            get
            {
                return _id;
            }
            set
            {

                _id = value;
                // The literal passed here must match the property name exactly, because binding
                // matches by that string. Renaming a property means updating its literal as well.
                NotifyPropertyChanged("ID");
        }


        }


        /// <summary>
        ///	PlanUUID
        /// </summary>
        ///
        public virtual long PlanUUID
        {
            get
            {
                return _planUuid;
            }
            set
            {

                _planUuid = value;
                // Accepts any long, including zero or negative, without looking up the plan.
                NotifyPropertyChanged("PlanUUID");
        }


        }


        /// <summary>
        ///	PlanID
        /// </summary>
        ///
        public virtual long PlanID
        {
            get
            {
                return _planId;
            }
            set
            {

                _planId = value;
                NotifyPropertyChanged("PlanID");
        }


        }


        /// <summary>
        ///	Local状态
        /// </summary>
        ///
        public virtual string LocalStatus
        {
            get
            {
                return _localStatus;
            }
            set
            {

                _localStatus = value;
                // A null assigned here is kept as null and later returned by SqlGetLocalStatus.
                NotifyPropertyChanged("LocalStatus");
        }


        }


        /// <summary>
        ///	总状态
        /// </summary>
        ///
        public virtual Editor.Domain.CommEnum.EOnlineStatus OnlineStatus
        {
            get
            {
                return _onlineStatus;
            }
            set
            {

                _onlineStatus = value;
                // Any EOnlineStatus value, defined member or not, is stored and announced.
                NotifyPropertyChanged("OnlineStatus");
        }


        }


        /// <summary>
        ///	重复状态
        /// </summary>
        ///
        public virtual int RepeatStatus
        {
            get
            {
                return _repeatStatus;
            }
            set
            {

                _repeatStatus = value;
                // Setting the same value twice still raises two events, because no equality check
                // is made.
                NotifyPropertyChanged("RepeatStatus");
        }


        }


        /// <summary>
        ///	错误状态
        /// </summary>
        ///
        public virtual short ConflictsStatus
        {
            get
            {
                return _conflictsStatus;
            }
            set
            {

                _conflictsStatus = value;
                NotifyPropertyChanged("ConflictsStatus");
        }


        }


        /// <summary>
        ///	子对象状态
        /// </summary>
        ///
        public virtual Editor.Domain.CommEnum.EChildStatus ChildStatus
        {
            get
            {
                return _childStatus;
            }
            set
            {

                _childStatus = value;
                // Stored as an enum here, but SqlGetChildStatus hands it out as a short.
                NotifyPropertyChanged("ChildStatus");
        }


        }


        /// <summary>
        ///	标记
        /// </summary>
        ///
        public virtual Editor.Domain.CommEnum.ETagType Tag
        {
            get
            {
                return _tag;
            }
            set
            {

                _tag = value;
                NotifyPropertyChanged("Tag");
        }


        }


        /// <summary>
        ///	标记Bak
        /// </summary>
        ///
        public virtual Editor.Domain.CommEnum.ETagType TagBak
        {
            get
            {
                return _tagBak;
            }
            set
            {

                _tagBak = value;
                // Setting a Bak property raises an event only for its own name, never for the
                // working property it pairs with.
                NotifyPropertyChanged("TagBak");
        }


        }


        /// <summary>
        ///	名字
        /// </summary>
        ///
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {

                _name = value;
                // Accepts null or empty names. Nothing here keeps PinYin in step with Name.
                NotifyPropertyChanged("Name");
        }


        }


        /// <summary>
        ///	名字Bak
        /// </summary>
        ///
        public virtual string NameBak
        {
            get
            {
                return _nameBak;
            }
            set
            {

                _nameBak = value;
                NotifyPropertyChanged("NameBak");
        }


        }


        /// <summary>
        ///	拼音
        /// </summary>
        ///
        public virtual string PinYin
        {
            get
            {
                return _pinYin;
            }
            set
            {

                _pinYin = value;
                NotifyPropertyChanged("PinYin");
        }


        }


        /// <summary>
        ///	拼音Bak
        /// </summary>
        ///
        public virtual string PinYinBak
        {
            get
            {
                return _pinYinBak;
            }
            set
            {

                _pinYinBak = value;
                NotifyPropertyChanged("PinYinBak");
        }


        }


        /// <summary>
        ///	Repeat
        /// </summary>
        ///
        public virtual long Repeat
        {
            get
            {
                return _repeat;
            }
            set
            {

                _repeat = value;
                // A long, while RepeatStatus above is an int. The two are set independently.
                NotifyPropertyChanged("Repeat");
        }


        }


        /// <summary>
        ///	RepeatBak
        /// </summary>
        ///
        public virtual long RepeatBak
        {
            get
            {
                return _repeatBak;
            }
            set
            {

                _repeatBak = value;
                NotifyPropertyChanged("RepeatBak");
        }


        }


        /// <summary>
        ///	Price
        /// </summary>
        ///
        public virtual double Price
        {
            get
            {
                return _price;
            }
            set
            {

                _price = value;
                // Any double is accepted, including negative values, NaN or infinity. Nothing here
                // bounds prices or ratios.
                NotifyPropertyChanged("Price");
        }


        }


        /// <summary>
        ///	PriceBak
        /// </summary>
        ///
        public virtual double PriceBak
        {
            get
            {
                return _priceBak;
            }
            set
            {

                _priceBak = value;
                NotifyPropertyChanged("PriceBak");
        }


        }


        /// <summary>
        ///	ExactRatio
        /// </summary>
        ///
        public virtual double ExactRatio
        {
            get
            {
                return _exactRatio;
            }
            set
            {

                _exactRatio = value;
                NotifyPropertyChanged("ExactRatio");
        }


        }


        /// <summary>
        ///	ExactRatioBak
        /// </summary>
        ///
        public virtual double ExactRatioBak
        {
            get
            {
                return _exactRatioBak;
            }
            set
            {

                _exactRatioBak = value;
                NotifyPropertyChanged("ExactRatioBak");
        }


        }


        /// <summary>
        ///	PhraseRatio
        /// </summary>
        ///
        public virtual double PhraseRatio
        {
            get
            {
                return _phraseRatio;
            }
            set
            {

                _phraseRatio = value;
                NotifyPropertyChanged("PhraseRatio");
        }


        }


        /// <summary>
        ///	PhraseRatioBak
        /// </summary>
        ///
        public virtual double PhraseRatioBak
        {
            get
            {
                return _phraseRatioBak;
            }
            set
            {

                _phraseRatioBak = value;
                NotifyPropertyChanged("PhraseRatioBak");
        }


        }


        /// <summary>
        ///	BroadRatio
        /// </summary>
        ///
        public virtual double BroadRatio
        {
            get
            {
                return _broadRatio;
            }
            set
            {

                _broadRatio = value;
                NotifyPropertyChanged("BroadRatio");
        }


        }


        /// <summary>
        ///	BroadRatioBak
        /// </summary>
        ///
        public virtual double BroadRatioBak
        {
            get
            {
                return _broadRatioBak;
            }
            set
            {

                _broadRatioBak = value;
                NotifyPropertyChanged("BroadRatioBak");
        }


        }


        /// <summary>
        ///	Negative
        /// </summary>
        ///
        public virtual string Negative
        {
            get
            {
                return _negative;
            }
            set
            {

                _negative = value;
                // Kept as a single string. Nothing in this class splits or parses it.
                NotifyPropertyChanged("Negative");
        }


        }


        /// <summary>
        ///	NegativeBak
        /// </summary>
        ///
        public virtual string NegativeBak
        {
            get
            {
                return _negativeBak;
            }
            set
            {

                _negativeBak = value;
                NotifyPropertyChanged("NegativeBak");
        }


        }


        /// <summary>
        ///	ExactNegative
        /// </summary>
        ///
        public virtual string ExactNegative
        {
            get
            {
                return _exactNegative;
            }
            set
            {

                _exactNegative = value;
                NotifyPropertyChanged("ExactNegative");
        }


        }


        /// <summary>
        ///	ExactNegativeBak
        /// </summary>
        ///
        public virtual string ExactNegativeBak
        {
            get
            {
                return _exactNegativeBak;
            }
            set
            {

                _exactNegativeBak = value;
                NotifyPropertyChanged("ExactNegativeBak");
        }


        }


        /// <summary>
        ///	暂停状态
        /// </summary>
        ///
        public virtual Editor.Domain.CommEnum.EPause Pause
        {
            get
            {
                return _pause;
            }
            set
            {

                _pause = value;
                // PauseBak carries the same summary text as Pause. They differ only in which field
                // they store and which name they announce.
                NotifyPropertyChanged("Pause");
        }


        }


        /// <summary>
        ///	暂停状态
        /// </summary>
        ///
        public virtual Editor.Domain.CommEnum.EPause PauseBak
        {
            get
            {
                return _pauseBak;
            }
            set
            {

                _pauseBak = value;
                NotifyPropertyChanged("PauseBak");
        }


        }


        /// <summary>
        ///	最近更新时间
        /// </summary>
        ///
        public virtual DateTime LastUpdateTime
        {
            get
            {
                return _lastUpdateTime;
            }
            set
            {

                _lastUpdateTime = value;
                // Changing other properties does not touch this timestamp. It moves only when it
                // is set here, through SqlSetLastUpdateTime, or through Copy.
                NotifyPropertyChanged("LastUpdateTime");
        }


        }


        /// <summary>
        ///	竞价偏好
        /// </summary>
        ///
        public virtual Editor.Domain.CommEnum.EBidPrefer BidPrefer
        {
            get
            {
                return _bidPrefer;
            }
            set
            {

                _bidPrefer = value;
                // SqlGetBidPrefer returns this enum as a short, while BidPreferBak below is
                // already a short.
                NotifyPropertyChanged("BidPrefer");
        }


        }


        /// <summary>
        ///	BidPreferBak
        /// </summary>
        ///
        public virtual short BidPreferBak
        {
            get
            {
                return _bidPreferBak;
            }
            set
            {

                _bidPreferBak = value;
                // Because this is a short, Copy and SqlSetBidPreferBak move it without any enum
                // conversion.
                NotifyPropertyChanged("BidPreferBak");
        }


        }


        /// <summary>
        ///	无线折扣
        /// </summary>
        ///
        public virtual double PriceRatio
        {
            get
            {
                return _priceRatio;
            }
            set
            {

                _priceRatio = value;
                NotifyPropertyChanged("PriceRatio");
        }


        }


        /// <summary>
        ///	无线折扣Bak
        /// </summary>
        ///
        public virtual double PriceRatioBak
        {
            get
            {
                return _priceRatioBak;
            }
            set
            {

                _priceRatioBak = value;
                NotifyPropertyChanged("PriceRatioBak");
        }


        }


        /// <summary>
        ///	PCPriceRatio
        /// </summary>
        ///
        public virtual double PCPriceRatio
        {
            get
            {
                return _pcPriceRatio;
            }
            set
            {

                _pcPriceRatio = value;
                NotifyPropertyChanged("PCPriceRatio");
        }


        }


        /// <summary>
        ///	PCPriceRatioBak
        /// </summary>
        ///
        public virtual double PCPriceRatioBak
        {
            get
            {
                return _pcPriceRatioBak;
            }
            set
            {

                _pcPriceRatioBak = value;
                NotifyPropertyChanged("PCPriceRatioBak");
        }


        }


        /// <summary>
        ///	是否出价
        /// </summary>
        ///
        public virtual short MatchPriceStatus
        {
            get
            {
                return _matchPriceStatus;
            }
            set
            {

                _matchPriceStatus = value;
                // Any short is accepted. Nothing here restricts it to particular values.
                NotifyPropertyChanged("MatchPriceStatus");
        }


        }


        /// <summary>
        ///	MatchPriceStatusBak
        /// </summary>
        ///
        public virtual short MatchPriceStatusBak
        {
            get
            {
                return _matchPriceStatusBak;
            }
            set
            {

                _matchPriceStatusBak = value;
                // The last property in declaration order. Copy sets it last, so its event is the
                // final one a full copy raises.
                NotifyPropertyChanged("MatchPriceStatusBak");
        }


        }


        //Imlement INotifyPropertyChanged interface
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Public, so outside code can raise an event for any name, including names that match no
		/// property.
		/// </summary>
		public void NotifyPropertyChanged(String info)
		{
			// With no subscribers the event field is null. This check makes a setter a plain store
			// in that case instead of throwing NullReferenceException.
			if (PropertyChanged != null)
			{
				// Passes this instance as the sender and the given name unchanged.
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}
        /// <summary>
        /// Copies all forty values from aSource through the public setters, so this instance raises
        /// forty PropertyChanged events, including for values that did not change. Properties are
        /// copied in declaration order, so a handler running during an early event sees a partly
        /// copied object: when the UUID event fires, Name still holds the old value. Strings are
        /// assigned by reference.
        /// </summary>
        public virtual void Copy(JW_Group aSource)
        {
                   	// A null source leaves this instance untouched and raises no events.
                   	if (aSource == null)
                     {
                               return;
                     }

        	// UUID is copied too, so afterwards both instances report the same primary key.
        	this.UUID = aSource.UUID;
        	this.ID = aSource.ID;
        	this.PlanUUID = aSource.PlanUUID;
        	this.PlanID = aSource.PlanID;
        	this.LocalStatus = aSource.LocalStatus;
        	this.OnlineStatus = aSource.OnlineStatus;
        	this.RepeatStatus = aSource.RepeatStatus;
        	this.ConflictsStatus = aSource.ConflictsStatus;
        	this.ChildStatus = aSource.ChildStatus;
        	this.Tag = aSource.Tag;
        	this.TagBak = aSource.TagBak;
        	this.Name = aSource.Name;
        	this.NameBak = aSource.NameBak;
        	this.PinYin = aSource.PinYin;
        	this.PinYinBak = aSource.PinYinBak;
        	this.Repeat = aSource.Repeat;
        	this.RepeatBak = aSource.RepeatBak;
        	this.Price = aSource.Price;
        	this.PriceBak = aSource.PriceBak;
        	this.ExactRatio = aSource.ExactRatio;
        	this.ExactRatioBak = aSource.ExactRatioBak;
        	this.PhraseRatio = aSource.PhraseRatio;
        	this.PhraseRatioBak = aSource.PhraseRatioBak;
        	this.BroadRatio = aSource.BroadRatio;
        	this.BroadRatioBak = aSource.BroadRatioBak;
        	this.Negative = aSource.Negative;
        	this.NegativeBak = aSource.NegativeBak;
        	this.ExactNegative = aSource.ExactNegative;
        	this.ExactNegativeBak = aSource.ExactNegativeBak;
        	this.Pause = aSource.Pause;
        	this.PauseBak = aSource.PauseBak;
        	// Copied from the source, not reset to the current time.
        	this.LastUpdateTime = aSource.LastUpdateTime;
        	this.BidPrefer = aSource.BidPrefer;
        	// Moved as a raw short, matching the field type, with no enum conversion.
        	this.BidPreferBak = aSource.BidPreferBak;
        	this.PriceRatio = aSource.PriceRatio;
        	this.PriceRatioBak = aSource.PriceRatioBak;
        	this.PCPriceRatio = aSource.PCPriceRatio;
        	this.PCPriceRatioBak = aSource.PCPriceRatioBak;
        	this.MatchPriceStatus = aSource.MatchPriceStatus;
        	this.MatchPriceStatusBak = aSource.MatchPriceStatusBak;
        }

        /// <summary>
        /// Writes the field without raising PropertyChanged, so loading values does not notify
        /// listeners. The argument must be a boxed long: a boxed int throws InvalidCastException,
        /// null throws NullReferenceException, and DBNull.Value throws InvalidCastException.
        /// </summary>
        public virtual void SqlSetUUID(object value)
        {
        		_uuid = (long)value;
        }

        public virtual void SqlSetID(object value)
        {
        		_id = (long)value;
        }

        public virtual void SqlSetPlanUUID(object value)
        {
        		_planUuid = (long)value;
        }

        public virtual void SqlSetPlanID(object value)
        {
        		_planId = (long)value;
        }

        public virtual void SqlSetLocalStatus(object value)
        {
        		// A reference cast: null is stored as null, while DBNull.Value or a non-string
        		// throws InvalidCastException.
        		_localStatus = (string)value;
        }

        public virtual void SqlSetOnlineStatus(object value)
        {
        		// Needs a boxed int, which is then cast to the enum. A boxed 2 becomes
        		// (EOnlineStatus)2, and the cast does not check whether the enum defines that
        		// value.
        		_onlineStatus = (Editor.Domain.CommEnum.EOnlineStatus)(int)value;
        }

        public virtual void SqlSetRepeatStatus(object value)
        {
        		_repeatStatus = (int)value;
        }

        public virtual void SqlSetConflictsStatus(object value)
        {
        		// Needs exactly a boxed short. A boxed int 3 throws InvalidCastException even
        		// though 3 fits in a short.
        		_conflictsStatus = (short)value;
        }

        public virtual void SqlSetChildStatus(object value)
        {
        		// Unboxes a short and then converts it to the enum, the reverse of
        		// SqlGetChildStatus.
        		_childStatus = (Editor.Domain.CommEnum.EChildStatus)(short)value;
        }

        public virtual void SqlSetTag(object value)
        {
        		_tag = (Editor.Domain.CommEnum.ETagType)(short)value;
        }

        public virtual void SqlSetTagBak(object value)
        {
        		_tagBak = (Editor.Domain.CommEnum.ETagType)(short)value;
        }

        public virtual void SqlSetName(object value)
        {
        		// A null argument leaves Name null, unlike the empty default set by the
        		// constructor.
        		_name = (string)value;
        }

        public virtual void SqlSetNameBak(object value)
        {
        		_nameBak = (string)value;
        }

        public virtual void SqlSetPinYin(object value)
        {
        		_pinYin = (string)value;
        }

        public virtual void SqlSetPinYinBak(object value)
        {
        		_pinYinBak = (string)value;
        }

        public virtual void SqlSetRepeat(object value)
        {
        		_repeat = (long)value;
        }

        public virtual void SqlSetRepeatBak(object value)
        {
        		_repeatBak = (long)value;
        }

        public virtual void SqlSetPrice(object value)
        {
        		// Needs a boxed double. A boxed float or decimal throws InvalidCastException.
        		_price = (double)value;
        }

        public virtual void SqlSetPriceBak(object value)
        {
        		_priceBak = (double)value;
        }

        public virtual void SqlSetExactRatio(object value)
        {
        		_exactRatio = (double)value;
        }

        public virtual void SqlSetExactRatioBak(object value)
        {
        		_exactRatioBak = (double)value;
        }

        public virtual void SqlSetPhraseRatio(object value)
        {
        		_phraseRatio = (double)value;
        }

        public virtual void SqlSetPhraseRatioBak(object value)
        {
        		_phraseRatioBak = (double)value;
        }

        public virtual void SqlSetBroadRatio(object value)
        {
        		_broadRatio = (double)value;
        }

        public virtual void SqlSetBroadRatioBak(object value)
        {
        		_broadRatioBak = (double)value;
        }

        public virtual void SqlSetNegative(object value)
        {
        		_negative = (string)value;
        }

        public virtual void SqlSetNegativeBak(object value)
        {
        		_negativeBak = (string)value;
        }

        public virtual void SqlSetExactNegative(object value)
        {
        		_exactNegative = (string)value;
        }

        public virtual void SqlSetExactNegativeBak(object value)
        {
        		_exactNegativeBak = (string)value;
        }

        public virtual void SqlSetPause(object value)
        {
        		// Needs a boxed short, the same width SqlGetPause returns, so a stored value reads
        		// back unchanged.
        		_pause = (Editor.Domain.CommEnum.EPause)(short)value;
        }

        public virtual void SqlSetPauseBak(object value)
        {
        		_pauseBak = (Editor.Domain.CommEnum.EPause)(short)value;
        }

        public virtual void SqlSetLastUpdateTime(object value)
        {
        		// Stores the DateTime exactly as given, keeping its Kind. The constructor's
        		// local-time default is overwritten.
        		_lastUpdateTime = (DateTime)value;
        }

        public virtual void SqlSetBidPrefer(object value)
        {
        		// Turns the short into EBidPrefer, while SqlSetBidPreferBak keeps its short as is.
        		_bidPrefer = (Editor.Domain.CommEnum.EBidPrefer)(short)value;
        }

        public virtual void SqlSetBidPreferBak(object value)
        {
        		// No enum conversion, so the Bak value stays a plain short whatever its range.
        		_bidPreferBak = (short)value;
        }

        public virtual void SqlSetPriceRatio(object value)
        {
        		_priceRatio = (double)value;
        }

        public virtual void SqlSetPriceRatioBak(object value)
        {
        		_priceRatioBak = (double)value;
        }

        public virtual void SqlSetPCPriceRatio(object value)
        {
        		_pcPriceRatio = (double)value;
        }

        public virtual void SqlSetPCPriceRatioBak(object value)
        {
        		_pcPriceRatioBak = (double)value;
        }

        public virtual void SqlSetMatchPriceStatus(object value)
        {
        		// Needs a boxed short, matching the type SqlGetMatchPriceStatus returns.
        		_matchPriceStatus = (short)value;
        }

        public virtual void SqlSetMatchPriceStatusBak(object value)
        {
        		_matchPriceStatusBak = (short)value;
        }

        /// <summary>
        /// Returns the field directly, without events. Each SqlGet is the counterpart of the SqlSet
        /// of the same name.
        /// </summary>
        public virtual long SqlGetUUID()
        {
        		return _uuid;
        }

        public virtual long SqlGetID()
        {
        		return _id;
        }

        public virtual long SqlGetPlanUUID()
        {
        		return _planUuid;
        }

        public virtual long SqlGetPlanID()
        {
        		return _planId;
        }

        public virtual string SqlGetLocalStatus()
        {
        		// Can return null if null was assigned through the setter, SqlSetLocalStatus or
        		// Copy.
        		return _localStatus;
        }

        public virtual int SqlGetOnlineStatus()
        {
        		// Returns an int, the same type SqlSetOnlineStatus unboxes, so a value written out
        		// and read back matches.
        		return (int)_onlineStatus;
        }

        public virtual int SqlGetRepeatStatus()
        {
        		return _repeatStatus;
        }

        public virtual short SqlGetConflictsStatus()
        {
        		return _conflictsStatus;
        }

        public virtual short SqlGetChildStatus()
        {
        		// Converts the enum to int and then to short, the width SqlSetChildStatus reads.
        		// An enum value of 3 becomes int 3 and then short 3, and reads back as
        		// (EChildStatus)3.
        		return (short)(int)_childStatus;
        }

        public virtual short SqlGetTag()
        {
        		return (short)(int)_tag;
        }

        public virtual short SqlGetTagBak()
        {
        		return (short)(int)_tagBak;
        }

        public virtual string SqlGetName()
        {
        		return _name;
        }

        public virtual string SqlGetNameBak()
        {
        		return _nameBak;
        }

        public virtual string SqlGetPinYin()
        {
        		return _pinYin;
        }

        public virtual string SqlGetPinYinBak()
        {
        		return _pinYinBak;
        }

        public virtual long SqlGetRepeat()
        {
        		return _repeat;
        }

        public virtual long SqlGetRepeatBak()
        {
        		return _repeatBak;
        }

        public virtual double SqlGetPrice()
        {
        		return _price;
        }

        public virtual double SqlGetPriceBak()
        {
        		return _priceBak;
        }

        public virtual double SqlGetExactRatio()
        {
        		return _exactRatio;
        }

        public virtual double SqlGetExactRatioBak()
        {
        		return _exactRatioBak;
        }

        public virtual double SqlGetPhraseRatio()
        {
        		return _phraseRatio;
        }

        public virtual double SqlGetPhraseRatioBak()
        {
        		return _phraseRatioBak;
        }

        public virtual double SqlGetBroadRatio()
        {
        		return _broadRatio;
        }

        public virtual double SqlGetBroadRatioBak()
        {
        		return _broadRatioBak;
        }

        public virtual string SqlGetNegative()
        {
        		return _negative;
        }

        public virtual string SqlGetNegativeBak()
        {
        		return _negativeBak;
        }

        public virtual string SqlGetExactNegative()
        {
        		return _exactNegative;
        }

        public virtual string SqlGetExactNegativeBak()
        {
        		return _exactNegativeBak;
        }

        public virtual short SqlGetPause()
        {
        		// Same int-to-short path as ChildStatus, matching SqlSetPause.
        		return (short)(int)_pause;
        }

        public virtual short SqlGetPauseBak()
        {
        		return (short)(int)_pauseBak;
        }

        public virtual DateTime SqlGetLastUpdateTime()
        {
        		// Returns the stored value, which is the construction time unless something
        		// replaced it.
        		return _lastUpdateTime;
        }

        public virtual short SqlGetBidPrefer()
        {
        		// An instance left at its default yields the short form of EBidPrefer.PC here.
        		return (short)(int)_bidPrefer;
        }

        public virtual short SqlGetBidPreferBak()
        {
        		// Already a short, so no conversion is needed.
        		return _bidPreferBak;
        }

        public virtual double SqlGetPriceRatio()
        {
        		return _priceRatio;
        }

        public virtual double SqlGetPriceRatioBak()
        {
        		return _priceRatioBak;
        }

        public virtual double SqlGetPCPriceRatio()
        {
        		return _pcPriceRatio;
        }

        public virtual double SqlGetPCPriceRatioBak()
        {
        		return _pcPriceRatioBak;
        }

        public virtual short SqlGetMatchPriceStatus()
        {
        		return _matchPriceStatus;
        }

        public virtual short SqlGetMatchPriceStatusBak()
        {
        		// The last accessor pair. Each SqlGet returns a type that its SqlSet can unbox
        		// directly.
        		return _matchPriceStatusBak;
        }

                /// <summary>
                /// A static name shared by every instance, identifying where rows of this class are
                /// kept.
                /// </summary>
                public readonly static string TableName = "t_jw_group";

          /// <summary>
          /// Holds the single entry "UUID", naming the property, and the SqlGetUUID value, that
          /// identifies a row. The list is one static instance shared by all rows.
          /// </summary>
          public readonly static List<string> Primarykey = new List<string> { "UUID" };
    }
}

/*
 * Holds the values of one keyword record as a bindable object, pairing most editable values with a
 * Bak twin that is stored separately and never synchronised by this class. Public properties write
 * their backing field and then raise PropertyChanged under the property's own name, so a bound
 * view or listener sees each change. The SqlSet and SqlGet methods reach the same backing fields
 * directly, without raising any event, and convert enum values to and from short. Copy transfers
 * every value from another instance through the notifying properties, so a copy raises one event
 * per property. TableName and Primarykey are static and shared by all instances; UUID is the only
 * key column listed.
 */
using Editor.Domain.CommEnum;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Editor.Domain.EditorDB
{
    /// <summary>
    /// Domain of EditorDB.JW_Keyword
    /// Summary description for JW_Keyword
    /// </summary>
    public class JW_Keyword : INotifyPropertyChanged
    {
        /// <summary>
        /// 关键词ID
        /// The (JW_KEYWORD)UUID
        /// </summary>
        private long _UUID;

        /// <summary>
        /// 关键词ID
        /// The (JW_KEYWORD)ID
        /// </summary>
        private long _ID;

        /// <summary>
        /// 计划UUID
        /// The ([JW_PLAN])UUID
        /// </summary>
        private long _PlanUUID;

        /// <summary>
        /// 计划ID
        /// The ([JW_PLAN])ID
        /// </summary>
        private long _PlanID;

        /// <summary>
        /// 组UUID
        /// The ([JW_GROUP])UUID
        /// </summary>
        private long _GroupUUID;

        /// <summary>
        /// 组ID
        /// The ([JW_GROUP])ID
        /// </summary>
        private long _GroupID;

        /// <summary>
        /// 冲突类型（和后台ErrorDB数据库关键词、组ConflictsType一致）
        /// The INT
        /// </summary>
        private int _ConflictsStatus;

        /// <summary>
        /// 重复类型
        /// The INT
        /// </summary>
        private int _RepeatStatus;

        /// <summary>
        /// 线上状态
        /// The ([EOnlineStatus])SMALLINT
        /// </summary>
        private EOnlineStatus _OnlineStatus;

        /// <summary>
        /// 显示状态
        /// The LOCALSTATUS
        /// </summary>
        private string _LocalStatus;

        /// <summary>
        /// 标记
        /// The ([ETagType])SMALLINT
        /// </summary>
        private ETagType _Tag;

        /// <summary>
        /// 标记备份
        /// The ([ETagType])SMALLINT
        /// </summary>
        private ETagType _TagBak;

        /// <summary>
        /// 关键词
        /// The WORD
        /// </summary>
        private string _Word;

        /// <summary>
        /// 
        /// The WORD
        /// </summary>
        private string _WordBak;

        /// <summary>
        /// 字数
        /// The INT
        /// </summary>
        private long _WordLength;

        /// <summary>
        /// 
        /// The INT
        /// </summary>
        private long _WordLengthBak;

        /// <summary>
        /// 中文转拼音
        /// The PINYIN
        /// </summary>
        private string _PinYin;

        /// <summary>
        /// 
        /// The PINYIN
        /// </summary>
        private string _PinYinBak;

        /// <summary>
        /// 出价
        /// The PRICE
        /// </summary>
        private double _Price;

        /// <summary>
        /// 
        /// The PRICE
        /// </summary>
        private double _PriceBak;

        /// <summary>
        /// PC访问URL
        /// The VISITURL
        /// </summary>
        private string _VisitUrl;

        /// <summary>
        /// 
        /// The VISITURL
        /// </summary>
        private string _VisitUrlBak;

        /// <summary>
        /// 移动访问URL
        /// The VISITURL
        /// </summary>
        private string _MobileVisitUrl;

        /// <summary>
        /// 
        /// The VISITURL
        /// </summary>
        private string _MobileVisitUrlBak;

        /// <summary>
        /// 匹配类型
        /// The ([EMatchType])SMALLINT
        /// </summary>
        private EMatchType _MatchType;

        /// <summary>
        /// 
        /// The ([EMatchType])SMALLINT
        /// </summary>
        private EMatchType _MatchTypeBak;

        /// <summary>
        /// 重点关键词
        /// The ([EBOOLType])INT
        /// </summary>
        private long _Repeat;

        /// <summary>
        /// 
        /// The ([EBOOLType])INT
        /// </summary>
        private long _RepeatBak;

        /// <summary>
        /// 暂停
        /// The ([EPause])SMALLINT
        /// </summary>
        private EPause _Pause;

        /// <summary>
        /// 
        /// The ([EPause])SMALLINT
        /// </summary>
        private EPause _PauseBak;

        /// <summary>
        /// 红海关键词
        /// The ([EKeywordMatchPrefer])SMALLINT
        /// </summary>
        private EKeywordMatchPrefer _MatchPrefer;

        /// <summary>
        /// 
        /// The ([EKeywordMatchPrefer])SMALLINT
        /// </summary>
        private EKeywordMatchPrefer _MatchPreferBak;

        /// <summary>
        /// 本地关键词标签
        /// The TAGS
        /// </summary>
        private string _Tabs;

        /// <summary>
        /// 
        /// The TAGS
        /// </summary>
        private string _TabsBak;

        /// <summary>
        /// PC当天质量度
        /// The INT
        /// </summary>
        private long _PCQuality;

        /// <summary>
        /// PC预估点击率
        /// The ([ERatingReliableType])SMALLINT
        /// </summary>
        private short _PCReliable;

        /// <summary>
        /// PC质量度变化原因
        /// The ([ERatingReasonType])SMALLINT
        /// </summary>
        private short _PCReason;

        /// <summary>
        /// PC质量度数据范围，15天或者30天
        /// The STRING
        /// </summary>
        private string _PCScale;

        /// <summary>
        /// 移动端当天质量度
        /// The INT
        /// </summary>
        private long _MobileQuality;

        /// <summary>
        /// 移动端预估点击率
        /// The ([ERatingReliableType])SMALLINT
        /// </summary>
        private short _MobileReliable;

        /// <summary>
        /// 移动端质量度变化原因
        /// The ([ERatingReasonType])SMALLINT
        /// </summary>
        private short _MobileReason;

        /// <summary>
        /// 移动端质量度数据范围，15天或者30天
        /// The STRING
        /// </summary>
        private string _MobileScale;

        /// <summary>
        /// PC当前排名的左侧出价
        /// The DOUBLE
        /// </summary>
        private double _LeftPriceGuide;

        /// <summary>
        /// PC首页开价
        /// The DOUBLE
        /// </summary>
        private double _Left3PriceGuide;

        /// <summary>
        /// 移动端当前排名的左侧出价
        /// The DOUBLE
        /// </summary>
        private double _MobilePriceGuide;

        /// <summary>
        /// PC预估点击率指标值（触发PC显示分用）
        /// The INT
        /// </summary>
        private long _PCEstimatedClickRate;

        /// <summary>
        /// PC账户相关性
        /// The INT
        /// </summary>
        private long _PCBusinessRelationship;

        /// <summary>
        /// PC落地页体验
        /// The INT
        /// </summary>
        private long _PCLandPageExperience;

        /// <summary>
        /// 移动端预估点击率指标值（触发移动端显示分用）
        /// The INT
        /// </summary>
        private long _MobileEstimatedClickRate;

        /// <summary>
        /// 移动端账户相关性
        /// The INT
        /// </summary>
        private long _MobileBusinessRelationship;

        /// <summary>
        /// 移动端落地页体验
        /// The INT
        /// </summary>
        private long _MobileLandPageExperience;

        /// <summary>
        /// 最近更新时间
        /// The DATETIME
        /// </summary>
        private DateTime _LastUpdateTime;

        /// <summary>
        /// 表名
        /// The TABLENAME
        /// </summary>
        public static readonly string TableName = "JW_KEYWORD";

        /// <summary>
        /// 主键
        /// The ENAME
        /// </summary>
        public static readonly List<string> Primarykey = new List<string> {
               "UUID"
        };

        /// <summary>
        /// 获取或设置关键词ID
        /// The (JW_KEYWORD)UUID
        /// </summary>
        public virtual long UUID
        {
            // UUID is the only name in Primarykey. The getter returns the backing field as stored,
            // so a new instance reads 0 until a setter, SqlSetUUID or Copy assigns it.
            get
            {
                return _UUID;
            }
            set
            {
                _UUID = value;
                // Every property setter in this class has this shape: store the value, then raise
                // PropertyChanged with a literal copy of the property name. There is no equality
                // check, so assigning the same value again still raises the event. Renaming the
                // property without changing this string would send listeners a name that no longer
                // matches any property.
                NotifyPropertyChanged("UUID");
            }
        }

        /// <summary>
        /// 获取或设置关键词ID
        /// The (JW_KEYWORD)ID
        /// </summary>
        public virtual long ID
        {
            get
            {
                // ID has its own backing field, separate from UUID; nothing in this class derives
                // one from the other.
                return _ID;
            }
            set
            {
                _ID = value;
                // Setting ID leaves UUID unchanged, and setting UUID leaves ID unchanged. Code
                // that relies on the two agreeing must set both, for example through Copy.
                NotifyPropertyChanged("ID");
            }
        }

        /// <summary>
        /// 获取或设置计划UUID
        /// The ([JW_PLAN])UUID
        /// </summary>
        public virtual long PlanUUID
        {
            get
            {
                // Stores the plan's UUID as a plain long; this class does not check it against any
                // plan record.
                return _PlanUUID;
            }
            set
            {
                _PlanUUID = value;
                // Raises "PlanUUID" only; PlanID is a separate value and raises nothing here.
                NotifyPropertyChanged("PlanUUID");
            }
        }

        /// <summary>
        /// 获取或设置计划ID
        /// The ([JW_PLAN])ID
        /// </summary>
        public virtual long PlanID
        {
            get
            {
                return _PlanID;
            }
            set
            {
                // PlanID and PlanUUID are independent fields, so changing one leaves the other
                // holding its old value.
                _PlanID = value;
                NotifyPropertyChanged("PlanID");
            }
        }

        /// <summary>
        /// 获取或设置组UUID
        /// The ([JW_GROUP])UUID
        /// </summary>
        public virtual long GroupUUID
        {
            get
            {
                return _GroupUUID;
            }
            set
            {
                // The group reference is stored as two independent longs, like the plan reference,
                // with no link between GroupUUID and GroupID.
                _GroupUUID = value;
                NotifyPropertyChanged("GroupUUID");
            }
        }

        /// <summary>
        /// 获取或设置组ID
        /// The ([JW_GROUP])ID
        /// </summary>
        public virtual long GroupID
        {
            get
            {
                return _GroupID;
            }
            set
            {
                _GroupID = value;
                // Raises "GroupID" even when the number is unchanged, for example when assigning 5
                // to a GroupID that already holds 5.
                NotifyPropertyChanged("GroupID");
            }
        }

        /// <summary>
        /// 获取或设置冲突类型（和后台ErrorDB数据库关键词、组ConflictsType一致）
        /// The INT
        /// </summary>
        public virtual int ConflictsStatus
        {
            get
            {
                return _ConflictsStatus;
            }
            set
            {
                // ConflictsStatus is an int rather than a long, so SqlSetConflictsStatus needs a
                // boxed int, while the id columns need a boxed long.
                _ConflictsStatus = value;
                NotifyPropertyChanged("ConflictsStatus");
            }
        }

        /// <summary>
        /// 获取或设置重复类型
        /// The INT
        /// </summary>
        public virtual int RepeatStatus
        {
            get
            {
                return _RepeatStatus;
            }
            set
            {
                // RepeatStatus is a separate int from the long Repeat property; setting one leaves
                // the other untouched.
                _RepeatStatus = value;
                NotifyPropertyChanged("RepeatStatus");
            }
        }

        /// <summary>
        /// 获取或设置线上状态
        /// The ([EOnlineStatus])SMALLINT
        /// </summary>
        public virtual EOnlineStatus OnlineStatus
        {
            get
            {
                return _OnlineStatus;
            }
            set
            {
                // The enum value is kept as an enum here. Only SqlGetOnlineStatus and
                // SqlSetOnlineStatus convert it to and from short.
                _OnlineStatus = value;
                NotifyPropertyChanged("OnlineStatus");
            }
        }

        /// <summary>
        /// 获取或设置显示状态
        /// The LOCALSTATUS
        /// </summary>
        public virtual string LocalStatus
        {
            get
            {
                return _LocalStatus;
            }
            set
            {
                // Any string is accepted, including null or empty; there is no check against a
                // fixed set of statuses.
                _LocalStatus = value;
                NotifyPropertyChanged("LocalStatus");
            }
        }

        /// <summary>
        /// 获取或设置标记
        /// The ([ETagType])SMALLINT
        /// </summary>
        public virtual ETagType Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                // Setting Tag does not touch TagBak, and TagBak keeps whatever value it last
                // received.
                _Tag = value;
                NotifyPropertyChanged("Tag");
            }
        }

        /// <summary>
        /// 获取或设置标记备份
        /// The ([ETagType])SMALLINT
        /// </summary>
        public virtual ETagType TagBak
        {
            get
            {
                return _TagBak;
            }
            set
            {
                // TagBak raises its own "TagBak" name, so a listener watching "Tag" is not told
                // when only the backup changes.
                _TagBak = value;
                NotifyPropertyChanged("TagBak");
            }
        }

        /// <summary>
        /// 获取或设置关键词
        /// The WORD
        /// </summary>
        public virtual string Word
        {
            get
            {
                return _Word;
            }
            set
            {
                // Word, WordLength and PinYin are stored independently. For example, setting Word
                // to a three-character string leaves WordLength and PinYin at their previous
                // values until a caller sets them too.
                _Word = value;
                NotifyPropertyChanged("Word");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The WORD
        /// </summary>
        public virtual string WordBak
        {
            get
            {
                return _WordBak;
            }
            set
            {
                // WordBak is a plain stored string. No member here copies Word into it or restores
                // Word from it.
                _WordBak = value;
                NotifyPropertyChanged("WordBak");
            }
        }

        /// <summary>
        /// 获取或设置字数
        /// The INT
        /// </summary>
        public virtual long WordLength
        {
            get
            {
                return _WordLength;
            }
            set
            {
                // The length is a stored long, not computed from Word, so it can differ from
                // Word.Length if callers do not keep the two in step.
                _WordLength = value;
                NotifyPropertyChanged("WordLength");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The INT
        /// </summary>
        public virtual long WordLengthBak
        {
            get
            {
                return _WordLengthBak;
            }
            set
            {
                // Raises "WordLengthBak", separate from "WordLength", so each twin notifies only
                // under its own name.
                _WordLengthBak = value;
                NotifyPropertyChanged("WordLengthBak");
            }
        }

        /// <summary>
        /// 获取或设置中文转拼音
        /// The PINYIN
        /// </summary>
        public virtual string PinYin
        {
            get
            {
                return _PinYin;
            }
            set
            {
                // PinYin is stored as given; this class performs no conversion from Word.
                _PinYin = value;
                NotifyPropertyChanged("PinYin");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The PINYIN
        /// </summary>
        public virtual string PinYinBak
        {
            get
            {
                return _PinYinBak;
            }
            set
            {
                // PinYinBak follows the same store-then-notify rule as every other backup property
                // and has no tie to PinYin.
                _PinYinBak = value;
                NotifyPropertyChanged("PinYinBak");
            }
        }

        /// <summary>
        /// 获取或设置出价
        /// The PRICE
        /// </summary>
        public virtual double Price
        {
            get
            {
                return _Price;
            }
            set
            {
                // No range check is made: negative, zero, NaN or infinite prices are stored and
                // announced exactly as assigned.
                _Price = value;
                NotifyPropertyChanged("Price");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The PRICE
        /// </summary>
        public virtual double PriceBak
        {
            get
            {
                return _PriceBak;
            }
            set
            {
                // PriceBak is an independent double. A later Price change does not update it, so
                // the two can be compared to see whether the price was edited.
                _PriceBak = value;
                NotifyPropertyChanged("PriceBak");
            }
        }

        /// <summary>
        /// 获取或设置PC访问URL
        /// The VISITURL
        /// </summary>
        public virtual string VisitUrl
        {
            get
            {
                return _VisitUrl;
            }
            set
            {
                // The PC address is stored as any string, including null; it is not checked as a
                // URL.
                _VisitUrl = value;
                NotifyPropertyChanged("VisitUrl");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The VISITURL
        /// </summary>
        public virtual string VisitUrlBak
        {
            get
            {
                return _VisitUrlBak;
            }
            set
            {
                // VisitUrlBak keeps its value when VisitUrl changes; only an explicit assignment,
                // SqlSetVisitUrlBak or Copy replaces it.
                _VisitUrlBak = value;
                NotifyPropertyChanged("VisitUrlBak");
            }
        }

        /// <summary>
        /// 获取或设置移动访问URL
        /// The VISITURL
        /// </summary>
        public virtual string MobileVisitUrl
        {
            get
            {
                return _MobileVisitUrl;
            }
            set
            {
                // The mobile address is separate from VisitUrl, so setting one leaves the other
                // unchanged.
                _MobileVisitUrl = value;
                NotifyPropertyChanged("MobileVisitUrl");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The VISITURL
        /// </summary>
        public virtual string MobileVisitUrlBak
        {
            get
            {
                return _MobileVisitUrlBak;
            }
            set
            {
                // Raises "MobileVisitUrlBak", letting listeners tell a backup change apart from a
                // change to MobileVisitUrl.
                _MobileVisitUrlBak = value;
                NotifyPropertyChanged("MobileVisitUrlBak");
            }
        }

        /// <summary>
        /// 获取或设置匹配类型
        /// The ([EMatchType])SMALLINT
        /// </summary>
        public virtual EMatchType MatchType
        {
            get
            {
                return _MatchType;
            }
            set
            {
                // The enum is stored as assigned. A cast integer that names no EMatchType member
                // is accepted too, because an enum assignment does not validate the value.
                _MatchType = value;
                NotifyPropertyChanged("MatchType");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The ([EMatchType])SMALLINT
        /// </summary>
        public virtual EMatchType MatchTypeBak
        {
            get
            {
                return _MatchTypeBak;
            }
            set
            {
                // MatchTypeBak is set only by assignment, SqlSetMatchTypeBak or Copy; changing
                // MatchType never touches it.
                _MatchTypeBak = value;
                NotifyPropertyChanged("MatchTypeBak");
            }
        }

        /// <summary>
        /// 获取或设置重点关键词
        /// The ([EBOOLType])INT
        /// </summary>
        public virtual long Repeat
        {
            get
            {
                return _Repeat;
            }
            set
            {
                // Repeat is a long flag-like value, separate from the int RepeatStatus. Its SQL
                // setter needs a boxed long.
                _Repeat = value;
                NotifyPropertyChanged("Repeat");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The ([EBOOLType])INT
        /// </summary>
        public virtual long RepeatBak
        {
            get
            {
                return _RepeatBak;
            }
            set
            {
                // RepeatBak raises its own notification and has no link to Repeat.
                _RepeatBak = value;
                NotifyPropertyChanged("RepeatBak");
            }
        }

        /// <summary>
        /// 获取或设置暂停
        /// The ([EPause])SMALLINT
        /// </summary>
        public virtual EPause Pause
        {
            get
            {
                return _Pause;
            }
            set
            {
                // Pause is kept as an EPause enum, with the short conversion only in the Sql
                // methods.
                _Pause = value;
                NotifyPropertyChanged("Pause");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The ([EPause])SMALLINT
        /// </summary>
        public virtual EPause PauseBak
        {
            get
            {
                return _PauseBak;
            }
            set
            {
                // PauseBak changes only when assigned directly, through SqlSetPauseBak or through
                // Copy.
                _PauseBak = value;
                NotifyPropertyChanged("PauseBak");
            }
        }

        /// <summary>
        /// 获取或设置红海关键词
        /// The ([EKeywordMatchPrefer])SMALLINT
        /// </summary>
        public virtual EKeywordMatchPrefer MatchPrefer
        {
            get
            {
                return _MatchPrefer;
            }
            set
            {
                // MatchPrefer is stored as the enum; SqlGetMatchPrefer returns it in that form
                // too.
                _MatchPrefer = value;
                NotifyPropertyChanged("MatchPrefer");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The ([EKeywordMatchPrefer])SMALLINT
        /// </summary>
        public virtual EKeywordMatchPrefer MatchPreferBak
        {
            get
            {
                return _MatchPreferBak;
            }
            set
            {
                // Raises "MatchPreferBak" independently of MatchPrefer.
                _MatchPreferBak = value;
                NotifyPropertyChanged("MatchPreferBak");
            }
        }

        /// <summary>
        /// 获取或设置本地关键词标签
        /// The TAGS
        /// </summary>
        public virtual string Tabs
        {
            get
            {
                return _Tabs;
            }
            set
            {
                // Tabs holds the local tag text as one string; any splitting or format is left to
                // the caller.
                _Tabs = value;
                NotifyPropertyChanged("Tabs");
            }
        }

        /// <summary>
        /// 获取或设置
        /// The TAGS
        /// </summary>
        public virtual string TabsBak
        {
            get
            {
                return _TabsBak;
            }
            set
            {
                // TabsBak is a separate string that Tabs never updates.
                _TabsBak = value;
                NotifyPropertyChanged("TabsBak");
            }
        }

        /// <summary>
        /// 获取或设置PC当天质量度
        /// The INT
        /// </summary>
        public virtual long PCQuality
        {
            get
            {
                return _PCQuality;
            }
            set
            {
                // Quality is stored as a long with no range check, so any value a caller or loader
                // supplies is kept.
                _PCQuality = value;
                NotifyPropertyChanged("PCQuality");
            }
        }

        /// <summary>
        /// 获取或设置PC预估点击率
        /// The ([ERatingReliableType])SMALLINT
        /// </summary>
        public virtual short PCReliable
        {
            get
            {
                return _PCReliable;
            }
            set
            {
                // PCReliable is stored as a raw short, not as an enum. Its SQL setter and getter
                // pass the short through unchanged.
                _PCReliable = value;
                NotifyPropertyChanged("PCReliable");
            }
        }

        /// <summary>
        /// 获取或设置PC质量度变化原因
        /// The ([ERatingReasonType])SMALLINT
        /// </summary>
        public virtual short PCReason
        {
            get
            {
                return _PCReason;
            }
            set
            {
                // PCReason is kept as a raw short, the same way as PCReliable.
                _PCReason = value;
                NotifyPropertyChanged("PCReason");
            }
        }

        /// <summary>
        /// 获取或设置PC质量度数据范围，15天或者30天
        /// The STRING
        /// </summary>
        public virtual string PCScale
        {
            get
            {
                return _PCScale;
            }
            set
            {
                // PCScale is free text; this class does not restrict which values it can hold.
                _PCScale = value;
                NotifyPropertyChanged("PCScale");
            }
        }

        /// <summary>
        /// 获取或设置移动端当天质量度
        /// The INT
        /// </summary>
        public virtual long MobileQuality
        {
            get
            {
                return _MobileQuality;
            }
            set
            {
                // The mobile quality score is independent of PCQuality; each raises only its own
                // name.
                _MobileQuality = value;
                NotifyPropertyChanged("MobileQuality");
            }
        }

        /// <summary>
        /// 获取或设置移动端预估点击率
        /// The ([ERatingReliableType])SMALLINT
        /// </summary>
        public virtual short MobileReliable
        {
            get
            {
                return _MobileReliable;
            }
            set
            {
                // A raw short, mirroring PCReliable for the mobile side.
                _MobileReliable = value;
                NotifyPropertyChanged("MobileReliable");
            }
        }

        /// <summary>
        /// 获取或设置移动端质量度变化原因
        /// The ([ERatingReasonType])SMALLINT
        /// </summary>
        public virtual short MobileReason
        {
            get
            {
                return _MobileReason;
            }
            set
            {
                // A raw short, mirroring PCReason for the mobile side.
                _MobileReason = value;
                NotifyPropertyChanged("MobileReason");
            }
        }

        /// <summary>
        /// 获取或设置移动端质量度数据范围，15天或者30天
        /// The STRING
        /// </summary>
        public virtual string MobileScale
        {
            get
            {
                return _MobileScale;
            }
            set
            {
                // Free text, like PCScale, with no check on its contents.
                _MobileScale = value;
                NotifyPropertyChanged("MobileScale");
            }
        }

        /// <summary>
        /// 获取或设置PC当前排名的左侧出价
        /// The DOUBLE
        /// </summary>
        public virtual double LeftPriceGuide
        {
            get
            {
                return _LeftPriceGuide;
            }
            set
            {
                // The guide prices are stored doubles. None of them is derived from Price or
                // compared with it here.
                _LeftPriceGuide = value;
                NotifyPropertyChanged("LeftPriceGuide");
            }
        }

        /// <summary>
        /// 获取或设置PC首页开价
        /// The DOUBLE
        /// </summary>
        public virtual double Left3PriceGuide
        {
            get
            {
                return _Left3PriceGuide;
            }
            set
            {
                // Left3PriceGuide is independent of LeftPriceGuide; setting one does not recompute
                // the other.
                _Left3PriceGuide = value;
                NotifyPropertyChanged("Left3PriceGuide");
            }
        }

        /// <summary>
        /// 获取或设置移动端当前排名的左侧出价
        /// The DOUBLE
        /// </summary>
        public virtual double MobilePriceGuide
        {
            get
            {
                return _MobilePriceGuide;
            }
            set
            {
                // The mobile guide price is a separate double with its own notification name.
                _MobilePriceGuide = value;
                NotifyPropertyChanged("MobilePriceGuide");
            }
        }

        /// <summary>
        /// 获取或设置PC预估点击率指标值（触发PC显示分用）
        /// The INT
        /// </summary>
        public virtual long PCEstimatedClickRate
        {
            get
            {
                return _PCEstimatedClickRate;
            }
            set
            {
                // The click-rate indicators are plain longs; no score is computed from them inside
                // this class.
                _PCEstimatedClickRate = value;
                NotifyPropertyChanged("PCEstimatedClickRate");
            }
        }

        /// <summary>
        /// 获取或设置PC账户相关性
        /// The INT
        /// </summary>
        public virtual long PCBusinessRelationship
        {
            get
            {
                return _PCBusinessRelationship;
            }
            set
            {
                // Stored and announced like the other indicator values, with no validation.
                _PCBusinessRelationship = value;
                NotifyPropertyChanged("PCBusinessRelationship");
            }
        }

        /// <summary>
        /// 获取或设置PC落地页体验
        /// The INT
        /// </summary>
        public virtual long PCLandPageExperience
        {
            get
            {
                return _PCLandPageExperience;
            }
            set
            {
                // Stored and announced like the other indicator values, with no validation.
                _PCLandPageExperience = value;
                NotifyPropertyChanged("PCLandPageExperience");
            }
        }

        /// <summary>
        /// 获取或设置移动端预估点击率指标值（触发移动端显示分用）
        /// The INT
        /// </summary>
        public virtual long MobileEstimatedClickRate
        {
            get
            {
                return _MobileEstimatedClickRate;
            }
            set
            {
                // Mobile counterpart of PCEstimatedClickRate, with its own field and event name.
                _MobileEstimatedClickRate = value;
                NotifyPropertyChanged("MobileEstimatedClickRate");
            }
        }

        /// <summary>
        /// 获取或设置移动端账户相关性
        /// The INT
        /// </summary>
        public virtual long MobileBusinessRelationship
        {
            get
            {
                return _MobileBusinessRelationship;
            }
            set
            {
                // Mobile counterpart of PCBusinessRelationship.
                _MobileBusinessRelationship = value;
                NotifyPropertyChanged("MobileBusinessRelationship");
            }
        }

        /// <summary>
        /// 获取或设置移动端落地页体验
        /// The INT
        /// </summary>
        public virtual long MobileLandPageExperience
        {
            get
            {
                return _MobileLandPageExperience;
            }
            set
            {
                // Mobile counterpart of PCLandPageExperience.
                _MobileLandPageExperience = value;
                NotifyPropertyChanged("MobileLandPageExperience");
            }
        }

        /// <summary>
        /// 获取或设置最近更新时间
        /// The DATETIME
        /// </summary>
        public virtual DateTime LastUpdateTime
        {
            get
            {
                return _LastUpdateTime;
            }
            set
            {
                // The timestamp is not stamped automatically when other properties change. It
                // holds whatever the caller assigns, and default(DateTime) on a new instance until
                // then.
                _LastUpdateTime = value;
                NotifyPropertyChanged("LastUpdateTime");
            }
        }

        /// <summary>
        /// The event is null while nobody has subscribed; NotifyPropertyChanged checks for that
        /// before raising it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so outside code can raise a notification under any name, including one that
        /// matches no property here.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            // With no handler attached the call does nothing, so setters used before any
            // subscription are silent.
            if (PropertyChanged != null)
            {
                // The sender is always this instance, and the event args carry only the name, not
                // the old or new value.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Copies every public property from aSource onto this instance, using the virtual setters,
        /// so overrides in a subclass run and each assignment raises its own PropertyChanged.
        /// Subscribers to aSource's event are not carried over.
        /// </summary>
        public virtual void Copy(JW_Keyword aSource)
        {
            // A null source returns at once: no field changes and no events.
            if (aSource != null)
            {
                // Identifiers are copied first, then statuses, text, prices and scores. A handler
                // reacting to an early event, such as "UUID", sees the new UUID while Word and the
                // later properties still hold their old values.
                UUID = aSource.UUID;
                ID = aSource.ID;
                PlanUUID = aSource.PlanUUID;
                PlanID = aSource.PlanID;
                GroupUUID = aSource.GroupUUID;
                GroupID = aSource.GroupID;
                ConflictsStatus = aSource.ConflictsStatus;
                RepeatStatus = aSource.RepeatStatus;
                OnlineStatus = aSource.OnlineStatus;
                LocalStatus = aSource.LocalStatus;
                Tag = aSource.Tag;
                TagBak = aSource.TagBak;
                // Strings are copied by reference. Strings are immutable, so the two instances
                // cannot change each other's text.
                Word = aSource.Word;
                WordBak = aSource.WordBak;
                WordLength = aSource.WordLength;
                WordLengthBak = aSource.WordLengthBak;
                PinYin = aSource.PinYin;
                PinYinBak = aSource.PinYinBak;
                Price = aSource.Price;
                PriceBak = aSource.PriceBak;
                VisitUrl = aSource.VisitUrl;
                VisitUrlBak = aSource.VisitUrlBak;
                MobileVisitUrl = aSource.MobileVisitUrl;
                MobileVisitUrlBak = aSource.MobileVisitUrlBak;
                MatchType = aSource.MatchType;
                MatchTypeBak = aSource.MatchTypeBak;
                Repeat = aSource.Repeat;
                RepeatBak = aSource.RepeatBak;
                Pause = aSource.Pause;
                PauseBak = aSource.PauseBak;
                MatchPrefer = aSource.MatchPrefer;
                MatchPreferBak = aSource.MatchPreferBak;
                Tabs = aSource.Tabs;
                TabsBak = aSource.TabsBak;
                PCQuality = aSource.PCQuality;
                PCReliable = aSource.PCReliable;
                PCReason = aSource.PCReason;
                PCScale = aSource.PCScale;
                MobileQuality = aSource.MobileQuality;
                MobileReliable = aSource.MobileReliable;
                MobileReason = aSource.MobileReason;
                MobileScale = aSource.MobileScale;
                LeftPriceGuide = aSource.LeftPriceGuide;
                Left3PriceGuide = aSource.Left3PriceGuide;
                MobilePriceGuide = aSource.MobilePriceGuide;
                PCEstimatedClickRate = aSource.PCEstimatedClickRate;
                PCBusinessRelationship = aSource.PCBusinessRelationship;
                PCLandPageExperience = aSource.PCLandPageExperience;
                MobileEstimatedClickRate = aSource.MobileEstimatedClickRate;
                MobileBusinessRelationship = aSource.MobileBusinessRelationship;
                MobileLandPageExperience = aSource.MobileLandPageExperience;
                // After this line all 52 properties match aSource, and 52 PropertyChanged events
                // have been raised if anyone is listening.
                LastUpdateTime = aSource.LastUpdateTime;
            }
        }

        /// <summary>
        /// The SqlSet methods write the backing field directly, so loading values this way raises
        /// no PropertyChanged events. value must box a long exactly; a boxed int or DBNull throws
        /// InvalidCastException.
        /// </summary>
        public virtual void SqlSetUUID(object value)
        {
            this._UUID = ((long)(value));
        }

        public virtual void SqlSetID(object value)
        {
            // The same unboxing rule applies: only a boxed long succeeds.
            this._ID = ((long)(value));
        }

        public virtual void SqlSetPlanUUID(object value)
        {
            this._PlanUUID = ((long)(value));
        }

        public virtual void SqlSetPlanID(object value)
        {
            this._PlanID = ((long)(value));
        }

        public virtual void SqlSetGroupUUID(object value)
        {
            this._GroupUUID = ((long)(value));
        }

        public virtual void SqlSetGroupID(object value)
        {
            this._GroupID = ((long)(value));
        }

        public virtual void SqlSetConflictsStatus(object value)
        {
            // This column unboxes to int, so here a boxed long would throw instead.
            this._ConflictsStatus = ((int)(value));
        }

        public virtual void SqlSetRepeatStatus(object value)
        {
            this._RepeatStatus = ((int)(value));
        }

        public virtual void SqlSetOnlineStatus(object value)
        {
            // Two steps: unbox to short, which needs a boxed short, then cast to the enum. For
            // example, a boxed (short)2 becomes (EOnlineStatus)2 whether or not that value is a
            // named member.
            this._OnlineStatus = ((EOnlineStatus)(((short)(value))));
        }

        public virtual void SqlSetLocalStatus(object value)
        {
            // A string cast of null yields null, so a null value is stored as null. DBNull or any
            // non-string object throws InvalidCastException.
            this._LocalStatus = ((string)(value));
        }

        public virtual void SqlSetTag(object value)
        {
            // Same unbox-to-short then enum-cast rule as SqlSetOnlineStatus.
            this._Tag = ((ETagType)(((short)(value))));
        }

        public virtual void SqlSetTagBak(object value)
        {
            this._TagBak = ((ETagType)(((short)(value))));
        }

        public virtual void SqlSetWord(object value)
        {
            this._Word = ((string)(value));
        }

        public virtual void SqlSetWordBak(object value)
        {
            this._WordBak = ((string)(value));
        }

        public virtual void SqlSetWordLength(object value)
        {
            // WordLength comes in as a boxed long, matching the long field, even though the column
            // is described as INT.
            this._WordLength = ((long)(value));
        }

        public virtual void SqlSetWordLengthBak(object value)
        {
            this._WordLengthBak = ((long)(value));
        }

        public virtual void SqlSetPinYin(object value)
        {
            this._PinYin = ((string)(value));
        }

        public virtual void SqlSetPinYinBak(object value)
        {
            this._PinYinBak = ((string)(value));
        }

        public virtual void SqlSetPrice(object value)
        {
            // Needs a boxed double exactly; a boxed float or decimal fails the unbox.
            this._Price = ((double)(value));
        }

        public virtual void SqlSetPriceBak(object value)
        {
            this._PriceBak = ((double)(value));
        }

        public virtual void SqlSetVisitUrl(object value)
        {
            this._VisitUrl = ((string)(value));
        }

        public virtual void SqlSetVisitUrlBak(object value)
        {
            this._VisitUrlBak = ((string)(value));
        }

        public virtual void SqlSetMobileVisitUrl(object value)
        {
            this._MobileVisitUrl = ((string)(value));
        }

        public virtual void SqlSetMobileVisitUrlBak(object value)
        {
            this._MobileVisitUrlBak = ((string)(value));
        }

        public virtual void SqlSetMatchType(object value)
        {
            // A boxed short is required before the EMatchType cast.
            this._MatchType = ((EMatchType)(((short)(value))));
        }

        public virtual void SqlSetMatchTypeBak(object value)
        {
            this._MatchTypeBak = ((EMatchType)(((short)(value))));
        }

        public virtual void SqlSetRepeat(object value)
        {
            this._Repeat = ((long)(value));
        }

        public virtual void SqlSetRepeatBak(object value)
        {
            this._RepeatBak = ((long)(value));
        }

        public virtual void SqlSetPause(object value)
        {
            // A boxed short is required before the EPause cast.
            this._Pause = ((EPause)(((short)(value))));
        }

        public virtual void SqlSetPauseBak(object value)
        {
            this._PauseBak = ((EPause)(((short)(value))));
        }

        public virtual void SqlSetMatchPrefer(object value)
        {
            // The value arrives as a short, while SqlGetMatchPrefer hands back the enum rather
            // than a short.
            this._MatchPrefer = ((EKeywordMatchPrefer)(((short)(value))));
        }

        public virtual void SqlSetMatchPreferBak(object value)
        {
            this._MatchPreferBak = ((EKeywordMatchPrefer)(((short)(value))));
        }

        public virtual void SqlSetTabs(object value)
        {
            this._Tabs = ((string)(value));
        }

        public virtual void SqlSetTabsBak(object value)
        {
            this._TabsBak = ((string)(value));
        }

        public virtual void SqlSetPCQuality(object value)
        {
            this._PCQuality = ((long)(value));
        }

        public virtual void SqlSetPCReliable(object value)
        {
            // The short is stored as is, with no enum conversion.
            this._PCReliable = ((short)(value));
        }

        public virtual void SqlSetPCReason(object value)
        {
            this._PCReason = ((short)(value));
        }

        public virtual void SqlSetPCScale(object value)
        {
            // A null value is stored as null; other non-string values throw.
            this._PCScale = ((string)(value));
        }

        public virtual void SqlSetMobileQuality(object value)
        {
            this._MobileQuality = ((long)(value));
        }

        public virtual void SqlSetMobileReliable(object value)
        {
            this._MobileReliable = ((short)(value));
        }

        public virtual void SqlSetMobileReason(object value)
        {
            this._MobileReason = ((short)(value));
        }

        public virtual void SqlSetMobileScale(object value)
        {
            this._MobileScale = ((string)(value));
        }

        public virtual void SqlSetLeftPriceGuide(object value)
        {
            // All three guide-price setters need a boxed double.
            this._LeftPriceGuide = ((double)(value));
        }

        public virtual void SqlSetLeft3PriceGuide(object value)
        {
            this._Left3PriceGuide = ((double)(value));
        }

        public virtual void SqlSetMobilePriceGuide(object value)
        {
            this._MobilePriceGuide = ((double)(value));
        }

        public virtual void SqlSetPCEstimatedClickRate(object value)
        {
            // The six indicator setters that follow all need a boxed long.
            this._PCEstimatedClickRate = ((long)(value));
        }

        public virtual void SqlSetPCBusinessRelationship(object value)
        {
            this._PCBusinessRelationship = ((long)(value));
        }

        public virtual void SqlSetPCLandPageExperience(object value)
        {
            this._PCLandPageExperience = ((long)(value));
        }

        public virtual void SqlSetMobileEstimatedClickRate(object value)
        {
            this._MobileEstimatedClickRate = ((long)(value));
        }

        public virtual void SqlSetMobileBusinessRelationship(object value)
        {
            this._MobileBusinessRelationship = ((long)(value));
        }

        public virtual void SqlSetMobileLandPageExperience(object value)
        {
            this._MobileLandPageExperience = ((long)(value));
        }

        public virtual void SqlSetLastUpdateTime(object value)
        {
            // Needs a boxed DateTime; DBNull or a string throws.
            this._LastUpdateTime = ((DateTime)(value));
        }

        /// <summary>
        /// The SqlGet methods read the backing field directly, not the virtual property, so a
        /// subclass override of the property getter is not seen here.
        /// </summary>
        public virtual long SqlGetUUID()
        {
            return this._UUID;
        }

        public virtual long SqlGetID()
        {
            return this._ID;
        }

        public virtual long SqlGetPlanUUID()
        {
            return this._PlanUUID;
        }

        public virtual long SqlGetPlanID()
        {
            return this._PlanID;
        }

        public virtual long SqlGetGroupUUID()
        {
            return this._GroupUUID;
        }

        public virtual long SqlGetGroupID()
        {
            return this._GroupID;
        }

        public virtual int SqlGetConflictsStatus()
        {
            return this._ConflictsStatus;
        }

        public virtual int SqlGetRepeatStatus()
        {
            return this._RepeatStatus;
        }

        public virtual short SqlGetOnlineStatus()
        {
            // Converts the enum to short for storage. A value stored by SqlSetOnlineStatus
            // round-trips: a short 2 set in comes back as 2.
            return ((short)(this._OnlineStatus));
        }

        public virtual string SqlGetLocalStatus()
        {
            return this._LocalStatus;
        }

        public virtual short SqlGetTag()
        {
            // Tag and TagBak are both returned as shorts, the same way as SqlGetOnlineStatus.
            return ((short)(this._Tag));
        }

        public virtual short SqlGetTagBak()
        {
            return ((short)(this._TagBak));
        }

        public virtual string SqlGetWord()
        {
            return this._Word;
        }

        public virtual string SqlGetWordBak()
        {
            return this._WordBak;
        }

        public virtual long SqlGetWordLength()
        {
            // Returns the stored length, which may differ from the length of the current Word.
            return this._WordLength;
        }

        public virtual long SqlGetWordLengthBak()
        {
            return this._WordLengthBak;
        }

        public virtual string SqlGetPinYin()
        {
            return this._PinYin;
        }

        public virtual string SqlGetPinYinBak()
        {
            return this._PinYinBak;
        }

        public virtual double SqlGetPrice()
        {
            return this._Price;
        }

        public virtual double SqlGetPriceBak()
        {
            return this._PriceBak;
        }

        public virtual string SqlGetVisitUrl()
        {
            return this._VisitUrl;
        }

        public virtual string SqlGetVisitUrlBak()
        {
            return this._VisitUrlBak;
        }

        public virtual string SqlGetMobileVisitUrl()
        {
            return this._MobileVisitUrl;
        }

        public virtual string SqlGetMobileVisitUrlBak()
        {
            return this._MobileVisitUrlBak;
        }

        public virtual short SqlGetMatchType()
        {
            // MatchType and MatchTypeBak are returned as shorts for the SMALLINT column.
            return ((short)(this._MatchType));
        }

        public virtual short SqlGetMatchTypeBak()
        {
            return ((short)(this._MatchTypeBak));
        }

        public virtual long SqlGetRepeat()
        {
            return this._Repeat;
        }

        public virtual long SqlGetRepeatBak()
        {
            return this._RepeatBak;
        }

        public virtual short SqlGetPause()
        {
            // Pause and PauseBak are returned as shorts, like the other enum getters.
            return ((short)(this._Pause));
        }

        public virtual short SqlGetPauseBak()
        {
            return ((short)(this._PauseBak));
        }

        public virtual EKeywordMatchPrefer SqlGetMatchPrefer()
        {
            // Returns the EKeywordMatchPrefer value itself rather than a short, so a caller
            // writing it to a SMALLINT column must convert it.
            return this._MatchPrefer;
        }

        public virtual EKeywordMatchPrefer SqlGetMatchPreferBak()
        {
            return this._MatchPreferBak;
        }

        public virtual string SqlGetTabs()
        {
            return this._Tabs;
        }

        public virtual string SqlGetTabsBak()
        {
            return this._TabsBak;
        }

        public virtual long SqlGetPCQuality()
        {
            return this._PCQuality;
        }

        public virtual short SqlGetPCReliable()
        {
            // A raw short is returned unchanged, matching what SqlSetPCReliable stored.
            return this._PCReliable;
        }

        public virtual short SqlGetPCReason()
        {
            return this._PCReason;
        }

        public virtual string SqlGetPCScale()
        {
            return this._PCScale;
        }

        public virtual long SqlGetMobileQuality()
        {
            return this._MobileQuality;
        }

        public virtual short SqlGetMobileReliable()
        {
            return this._MobileReliable;
        }

        public virtual short SqlGetMobileReason()
        {
            return this._MobileReason;
        }

        public virtual string SqlGetMobileScale()
        {
            return this._MobileScale;
        }

        public virtual double SqlGetLeftPriceGuide()
        {
            // Returns the stored guide price with no rounding.
            return this._LeftPriceGuide;
        }

        public virtual double SqlGetLeft3PriceGuide()
        {
            return this._Left3PriceGuide;
        }

        public virtual double SqlGetMobilePriceGuide()
        {
            return this._MobilePriceGuide;
        }

        public virtual long SqlGetPCEstimatedClickRate()
        {
            return this._PCEstimatedClickRate;
        }

        public virtual long SqlGetPCBusinessRelationship()
        {
            return this._PCBusinessRelationship;
        }

        public virtual long SqlGetPCLandPageExperience()
        {
            return this._PCLandPageExperience;
        }

        public virtual long SqlGetMobileEstimatedClickRate()
        {
            return this._MobileEstimatedClickRate;
        }

        public virtual long SqlGetMobileBusinessRelationship()
        {
            return this._MobileBusinessRelationship;
        }

        public virtual long SqlGetMobileLandPageExperience()
        {
            return this._MobileLandPageExperience;
        }

        public virtual DateTime SqlGetLastUpdateTime()
        {
            // Returns the stored timestamp, default(DateTime) if nothing has ever been assigned.
            return this._LastUpdateTime;
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Editor.Domain
{
    /// <summary>
    /// The version of a database file (EditorDB or EditorReport) and its last update.
    /// Public setters notify the user interface; the Sql methods read and write the fields
    /// without notifications, for database mapping.
    /// </summary>
    public class JW_DBInfo : INotifyPropertyChanged
    {
        private string _Version;
        private DateTime _LastUpdateTime;

        public JW_DBInfo()
        {
            _LastUpdateTime = DateTime.Now;
        }

        public static readonly string TableName = "JW_DBInfo";

        public static readonly List<string> Primarykey = new List<string>
        { "Version" };

        public virtual string Version { get { return _Version; } set { _Version = value; NotifyPropertyChanged("Version"); } }
        public virtual DateTime LastUpdateTime { get { return _LastUpdateTime; } set { _LastUpdateTime = value; NotifyPropertyChanged("LastUpdateTime"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>从源实体复制到当前对象</summary>
        public virtual void Copy(JW_DBInfo aSource)
        {
            if (aSource == null)
                return;
            Version = aSource.Version;
            LastUpdateTime = aSource.LastUpdateTime;
        }

        public virtual void SqlSetVersion(object value) { _Version = (string)value; }
        public virtual void SqlSetLastUpdateTime(object value) { _LastUpdateTime = (DateTime)value; }

        public virtual string SqlGetVersion() { return _Version; }
        public virtual DateTime SqlGetLastUpdateTime() { return _LastUpdateTime; }
    }
}

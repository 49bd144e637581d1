/*
 * Holds one log report row made of a report date and an integer status. Its properties raise
 * PropertyChanged on every set, and its SqlSet/SqlGet methods touch the fields directly without
 * events; SqlSetStatus needs a boxed int exactly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Editor.Domain.EditorReport
{
    public class JW_LogRpt : INotifyPropertyChanged
    {
        private DateTime _ReportDate;
        private int _Status;

        public JW_LogRpt()
        {
            _ReportDate = DateTime.Now;
        }

        public static readonly string TableName = "JW_LogRpt";

        /// <summary>
        /// ReportDate alone is the key, so there is at most one row per date value, and the time of
        /// day stored in it is part of that value.
        /// </summary>
        public static readonly List<string> Primarykey = new List<string>
        { "ReportDate" };

        public virtual DateTime ReportDate { get { return _ReportDate; } set { _ReportDate = value; NotifyPropertyChanged("ReportDate"); } }
        public virtual int Status { get { return _Status; } set { _Status = value; NotifyPropertyChanged("Status"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>从源实体复制到当前对象</summary>
        public virtual void Copy(JW_LogRpt aSource)
        {
            // A null source is ignored; otherwise both values pass through the setters and raise
            // two change events.
            if (aSource == null)
                return;
            ReportDate = aSource.ReportDate;
            Status = aSource.Status;
        }

        /// <summary>设置[Sql.ReportDate]的值 </summary>
        public virtual void SqlSetReportDate(object value) { _ReportDate = (DateTime)value; }
        /// <summary>设置[Sql.Status]的值 </summary>
        public virtual void SqlSetStatus(object value) { _Status = (int)value; }

        /// <summary>获取[Sql.ReportDate]的值 </summary>
        public virtual DateTime SqlGetReportDate() { return _ReportDate; }
        /// <summary>获取[Sql.Status]的值 </summary>
        public virtual int SqlGetStatus() { return _Status; }
    }
}

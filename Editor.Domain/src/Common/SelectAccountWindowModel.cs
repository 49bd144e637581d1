/*
 * A bindable model of account and agent details for a window. Every setter stores its value and
 * then raises PropertyChanged with the matching property name, even when the value is unchanged.
 * Raising is skipped when nothing is subscribed.
 */
using System.ComponentModel;
namespace Editor.Domain.Common
{
    public class SelectAccountWindowModel : INotifyPropertyChanged
    {
        private string _common;
        public string Common
        {
            get { return _common; }
            set 
            { 
                _common = value;
                NotifyPropertyChanged("Common");
            }
        }
        private string _agentName;
        public string AgentName
        {
            get { return _agentName; }
            set 
            { 
                _agentName = value;
                NotifyPropertyChanged("AgentName");
            }
        }
        private string _accountName;
        public string AccountName
        {
            get { return _accountName; }
            set 
            { 
                _accountName = value;
                NotifyPropertyChanged("AccountName");
            }
        }
        /// <summary>
        /// Starts at 0 until it is set.
        /// </summary>
        private long _accountID;
        public long AccountID
        {
            get { return _accountID; }
            set 
            { 
                _accountID = value;
                NotifyPropertyChanged("AccountID");
            }
        }
        /// <summary>
        /// Only Remark starts as an empty string; the other strings start null, so code that reads
        /// them before any set must allow for null.
        /// </summary>
        private string _remark = "";
        public string Remark
        {
            get { return _remark; }
            set 
            { 
                _remark = value;
                NotifyPropertyChanged("Remark");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The string passed must match the property name exactly, or bound views will not refresh.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    
    }
}

/*
 * A text and integer value pair for a selection list. Every setter raises PropertyChanged with its
 * property name, even when the value is unchanged, so bound views refresh.
 */
using System.ComponentModel;
using System.Windows.Controls;
namespace Editor.Domain.Common
{
    public class SelectAccountComboxItem : INotifyPropertyChanged
    {
        private string _text = null;
        public string Text
        {
            get
            {
                return this._text; 
            }
            set
            {
                this._text = value;
                NotifyPropertyChanged("Text");
            }
        }

        private int _value;
        public int Value
        {
            get
            {
                return this._value; 
            }
            set
            {
                this._value = value;
                NotifyPropertyChanged("Value");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscribers the setters only store the value; the name passed must match a
        /// property name exactly, or bindings will not refresh.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    }
}

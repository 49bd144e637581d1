/*
 * Provides a data-binding item carrying a check flag, numeric id, display text and an arbitrary
 * value. Every setter raises PropertyChanged with its property name, even when the new value
 * equals the old one, so bound views refresh on each assignment. CompareTo sorts items by Text,
 * except that items holding the same Value are treated as equal.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace Editor.Domain.Common
{
    public class CommonControlItem : INotifyPropertyChanged, IComparable
    {
        #region 实现属性修改通知

        public event PropertyChangedEventHandler PropertyChanged;

        public bool Check
        {
            get
            {
                return this._Check;
            }
            set
            {
                this._Check = value;
                this.OnPropertyChanged("Check");
            }
        }

        public long Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                this.OnPropertyChanged("Id");
            }
        }

        public string Text
        {
            get
            {
                return this._Text;
            }
            set
            {
                this._Text = value;
                this.OnPropertyChanged("Text");
            }
        }

        public object Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
                this.OnPropertyChanged("Value");
            }
        }
        protected void OnPropertyChanged(string name)
        {
            // Copies the handler to a local first, so a handler removed on another thread between
            // the null check and Invoke cannot cause a null reference.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
               propertyChanged.Invoke(this,new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region 成员变量

        private bool _Check;

        private string _Text;

        private long _Id;

        private object _Value;

        #endregion 成员变量

        /// <summary>
        /// Value is compared with == on object, which compares references. Two separately boxed
        /// equal numbers therefore fall through to the Text comparison. Equal Text with different
        /// Value gives -1. An argument of any other exact type, subclasses included, gives 0, and a
        /// null argument throws on GetType. Example: Text "b" against "a" gives 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (typeof(CommonControlItem) == obj.GetType())
            {
                CommonControlItem item = obj as CommonControlItem;
                if (this.Value == item.Value)
                {
                    return 0;
                }
                else
                {
                    if (this.Text.CompareTo(item.Text) > 0)
                    {
                        return 1;
                    }
                    return -1;
                }
            }
            return 0;
        }

    }
}

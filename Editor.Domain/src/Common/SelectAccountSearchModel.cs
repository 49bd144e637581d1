/*
 * A plain holder for an item type and two strings, with no change notification, so bound views are
 * not told when these are reassigned.
 */
namespace Editor.Domain.Common
{
    public class SelectAccountSearchModel
    {
        private SelectAccountItemType _selectAccountItemType;
        public SelectAccountItemType ItemType
        {
            get { return _selectAccountItemType; }
            set { _selectAccountItemType = value; }
        }
        private string _itemText;
        public string ItemText
        {
            get { return _itemText; }
            set { _itemText = value; }
        }
        private string _text;
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }
}

/*
 * Describes one column condition in a header search: the table and column it targets, the data
 * type and SQL comparison sign that apply, and the texts and values to compare with. The
 * constructor gives every field an empty or None starting value, so a new item holds no null
 * strings or lists.
 */
using Editor.Domain.CommEnum;
using Editor.Domain.SQL.Enum;
using Pro.Common;
using System;
using System.Collections.Generic;

namespace Editor.Domain.Common.Filter
{
    public class MHeaderSearchItem
    {
        private string _tableName;
        private string _searchName;
        private EDataType _searchType;
        private ESqlSearchSign _searchSign;
        private List<string> _textList;
        private List<object> _valueList;
        private SearchColumnValueType _valueType;

        public MHeaderSearchItem()
        {
            SearchName = "";
            TableName = "";
            SearchType = EDataType.NONE;
            SearchSign = ESqlSearchSign.None;
            TextList = new List<string>();
            ValueList = new List<object>();
            // The literal 0 converts implicitly to any enum, so this sets ValueType to its zero
            // value, which is also the field's default.
            ValueType = 0;
        }

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        public string SearchName
        {
            get { return _searchName; }
            set { _searchName = value; }
        }

        public EDataType SearchType
        {
            get { return _searchType; }
            set { _searchType = value; }
        }

        public ESqlSearchSign SearchSign
        {
            get { return _searchSign; }
            set { _searchSign = value; }
        }        

        public List<string> TextList
        {
            get { return _textList; }
            set { _textList = value; }
        }

        /// <summary>
        /// Values are typed as object, so callers have to cast them back to the concrete type they
        /// expect.
        /// </summary>
        public List<object> ValueList
        {
            get { return _valueList; }
            set { _valueList = value; }
        }

        public SearchColumnValueType ValueType
        {
            get { return _valueType; }
            set { _valueType = value; }
        }
    }
}

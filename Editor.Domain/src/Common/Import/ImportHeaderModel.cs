/*
 * Plain holder for a header entry: its title, integer index, column name and EDataType, all
 * publicly settable.
 */
using Editor.Domain.CommEnum;

namespace Editor.Domain.Common.Import
{
    public class ImportHeaderModel
    {
        public string Title { get; set; }

        public int Index { get; set; }

        public string Column { get; set; }

        public EDataType DataType { get; set; }

        public ImportHeaderModel()
        {
        }
    }
}

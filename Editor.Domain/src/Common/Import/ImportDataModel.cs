/*
 * Plain holder of a title, column, string data and EDataType, all publicly settable with no
 * validation.
 */
using Editor.Domain.CommEnum;

namespace Editor.Domain.Common.Import
{
    public class ImportDataModel
    {
        public string Title { get; set; }

        public string Column { get; set; }

        public string Data { get; set; }

        public EDataType DataType { get; set; }

        public ImportDataModel()
        {
        }
    }
}

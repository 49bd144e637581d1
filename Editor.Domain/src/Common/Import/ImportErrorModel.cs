/*
 * Plain holder for one error record: line number, column, data and description text.
 */
namespace Editor.Domain.Common.Import
{
    public class ImportErrorModel
    {
        public int Line { get; set; }

        public string Column { get; set; }

        public string Data { get; set; }

        public string Desc { get; set; }

        public ImportErrorModel()
        {
        }
    }
}

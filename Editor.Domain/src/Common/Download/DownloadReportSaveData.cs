/*
 * Pairs a name with an integer count for saved download report data; these default to null and
 * zero.
 */
namespace Editor.Domain.Common.Download
{
    public class DownloadReportSaveData
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _count;

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
    }
}

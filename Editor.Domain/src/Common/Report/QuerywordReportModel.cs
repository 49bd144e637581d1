/*
 * Plain holder pairing a Queryword string with a double cost value.
 */
namespace Editor.Domain.Common.Report
{
    public class QuerywordReportModel
    {
        public string Queryword { get; set; }

        public double Cost { get; set; }

        public QuerywordReportModel()
        {
        }
    }
}

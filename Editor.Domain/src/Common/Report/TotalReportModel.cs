/*
 * Plain holder for totals: double cost, long click and impression counts, and double Cpc and Ctr
 * values.
 */
namespace Editor.Domain.Common.Report
{
    public class TotalReportModel
    {
        public double Cost { get; set; }

        public long Click { get; set; }

        public long Impression { get; set; }

        public double Cpc { get; set; }

        public double Ctr { get; set; }

        public TotalReportModel()
        {
        }
    }
}

/*
 * Plain holder pairing a DateTime report date with a double cost value.
 */
namespace Editor.Domain.Common.Report
{
    public class CostReportModel
    {
        public System.DateTime ReportDate { get; set; }

        public double Cost { get; set; }

        public CostReportModel()
        {
        }
    }
}

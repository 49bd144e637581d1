/*
 * Plain holder for one keyword report row: word, plan and group names, cost, click and impression
 * counts, and Cpc and Ctr values.
 */
namespace Editor.Domain.Common.Report
{
    public class KeywordReportModel
    {
        public string Word { get; set; }

        public string PlanName { get; set; }

        public string GroupName { get; set; }

        public double Cost { get; set; }

        public long Click { get; set; }

        public long Impression { get; set; }

        public double Cpc { get; set; }

        public double Ctr { get; set; }

        public KeywordReportModel()
        {
        }
    }
}

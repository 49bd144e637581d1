/*
 * Plain holder pairing a Region string with a double cost value.
 */
namespace Editor.Domain.Common.Report
{
    public class RegionReportModel
    {
        public string Region { get; set; }

        public double Cost { get; set; }

        public RegionReportModel()
        {
        }
    }
}

/*
 * Report filter holding a start date, an end date and a show flag, with a helper that renders the
 * range as text.
 */
using System;

namespace Editor.Domain.Common.Report
{
    public class GridReportFilter
    {
        public DateTime StartDate;
        public DateTime EndDate;
        public bool IsShowReport;

        public string GetDateRange()
        {
            try
            {
                // Both dates are formatted as yyyy-MM-dd and joined by the 至 separator; any
                // exception is logged and yields an empty string.
                return this.StartDate.ToString("yyyy-MM-dd") + " 至 " + this.EndDate.ToString("yyyy-MM-dd");
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error("GetDateRange", ex);
                return "";
            }
        }

        public GridReportFilter()
        {
            // Date drops the time part, so both ends default to the start of the current local
            // day.
            this.StartDate = DateTime.Now.Date;
            this.EndDate = DateTime.Now.Date;
        }
    }
}

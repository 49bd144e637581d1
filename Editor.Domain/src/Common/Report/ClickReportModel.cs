using System;

namespace Editor.Domain.Common.Report
{
   /// <summary>
   /// One report row: impressions, clicks and click-through rate for a date.
   /// </summary>
   public class ClickReportModel
    {
        /// <summary>
        /// //时间
        /// </summary>
        public DateTime ReportDate { get; set; }

        /// <summary>
        /// //展现量
        /// </summary>
        public long Impression { get; set; }

        /// <summary>
        /// //点击量
        /// </summary>
        public long Click { get; set; }
        /// <summary>
        /// //点击率
        /// </summary>
        public double Ctr { get; set; }
    }
}

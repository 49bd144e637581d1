// Stand-in for the ad platform's report service (Privonex.baiduapi.ReportService): no network. A
// report request writes the report file on this machine, in ReportFolder, from the account's rows
// in ReportDataFolder (none: the file holds only its header); the file's URL is served over HTTP on
// this machine's loopback address by ReportFileServer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Privonex.baiduapi.Model;

namespace Privonex.baiduapi.Model
{
    public class getReportFileUrlResponseInfo
    {
        public string reportFilePath { get; set; }
    }

    /// <summary>
    /// The days of the account report asked for.
    /// </summary>
    public class ReportRequestType
    {
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
    }

    public class getProfessionalReportIdResponseInfo
    {
        public string reportId { get; set; }
    }
}

namespace Privonex.baiduapi
{
    public class ReportService
    {
        /// <summary>
        /// Folder of the report files, by id.
        /// </summary>
        public static string ReportFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Report");

        /// <summary>
        /// Folder of the platform's account report rows: &lt;account id&gt;.txt, laid out as a report file.
        /// </summary>
        public static string ReportDataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ReportData");

        /// <summary>
        /// The account report file's first line; each row below it is a day and device, tab-separated
        /// in this order, the date as yyyy-MM-dd and the device as its number.
        /// </summary>
        public const string AccountReportHeader = "ReportDate\tDeviceType\tImpression\tClick\tCost\tCpc\tCtr\tCpm";

        private readonly ApiHeader mHeader;

        public ReportService(ApiHeader aHeader)
        {
            mHeader = aHeader;
        }

        /// <summary>
        /// Writes the account report of the request's days (the rows of the header's account whose
        /// date lies between them) and answers its file id.
        /// </summary>
        public ApiResult<getProfessionalReportIdResponseInfo> getProfessionalReportId(ReportRequestType aRequest)
        {
            string source = Path.Combine(ReportDataFolder, mHeader.accountId + ".txt");
            IEnumerable<string> rows = (File.Exists(source) ? File.ReadAllLines(source) : new string[0]).Where(l =>
            {
                DateTime date;
                return DateTime.TryParseExact(l.Split('\t')[0], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    && date >= aRequest.startDate.Date && date <= aRequest.endDate.Date;
            });
            string id = Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(ReportFolder);
            File.WriteAllLines(Path.Combine(ReportFolder, id), new[] { AccountReportHeader }.Concat(rows));
            return new ApiResult<getProfessionalReportIdResponseInfo>
            {
                status = ResultStatus.Success,
                header = new ApiResHeader { failures = new List<ApiResFailure>() },
                body = new ApiResBody<getProfessionalReportIdResponseInfo> { data = new List<getProfessionalReportIdResponseInfo> { new getProfessionalReportIdResponseInfo { reportId = id } } }
            };
        }

        /// <summary>
        /// The http URL of report aFileId on this machine; a status 2 failure when there is no such file.
        /// </summary>
        public ApiResult<getReportFileUrlResponseInfo> getReportFileUrl(string aFileId)
        {
            ApiResult<getReportFileUrlResponseInfo> result = new ApiResult<getReportFileUrlResponseInfo> { header = new ApiResHeader { failures = new List<ApiResFailure>() } };
            string path = Path.Combine(ReportFolder, aFileId ?? "");
            if (string.IsNullOrEmpty(aFileId) || !File.Exists(path))
            {
                result.status = ResultStatus.Fail;
                result.header.status = 2;
                result.header.failures.Add(new ApiResFailure { message = "report file not found: " + aFileId });
                return result;
            }
            result.status = ResultStatus.Success;
            result.body = new ApiResBody<getReportFileUrlResponseInfo> { data = new List<getReportFileUrlResponseInfo> { new getReportFileUrlResponseInfo { reportFilePath = ReportFileServer.GetUrl(aFileId) } } };
            return result;
        }
    }
}

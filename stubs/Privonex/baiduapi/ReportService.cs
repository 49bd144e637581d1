// Stand-in for the ad platform's report service (Privonex.baiduapi.ReportService): no network; a
// report file id names a file on this machine, in ReportFolder.
using System;
using System.Collections.Generic;
using System.IO;
using Privonex.baiduapi.Model;

namespace Privonex.baiduapi.Model
{
    public class getReportFileUrlResponseInfo
    {
        public string reportFilePath { get; set; }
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

        public ReportService(ApiHeader aHeader)
        {
        }

        /// <summary>
        /// The file URL of report aFileId; a status 2 failure when there is no such file.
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
            result.body = new ApiResBody<getReportFileUrlResponseInfo> { data = new List<getReportFileUrlResponseInfo> { new getReportFileUrlResponseInfo { reportFilePath = new Uri(path).AbsoluteUri } } };
            return result;
        }
    }
}

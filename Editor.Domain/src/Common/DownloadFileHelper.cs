/*
 * Fetches remote files to local paths over HttpWebRequest in 512-byte chunks, checking a
 * TaskCommand for cancellation between chunks. Download first asks the report service for the
 * file's address and returns an API result with Success, Cancel or Fail status, with failures
 * carried in a header. GetFileFromUrl downloads from a given URL and reports true, false or null,
 * retrying once when the saved file's type is not recognised. ReportInfo wraps a title, content,
 * description and colour into a detail item and passes it to the command.
 */
using Editor.Domain.Common.Download;
using System;
using System.IO;
using System.Net;

namespace Editor.Domain.Common
{
    public class DownloadFileHelper
    {
        #region Download
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Privonex.baiduapi.ApiResult<object> Download(
            TaskCommand aCommand,
            Privonex.baiduapi.ApiHeader aApiHeader,
            string aFileId,
            string aSavePath,
            string aTitle = "",
            Action<string, long> aCallBack = null)
        {
            Privonex.baiduapi.ApiResult<object> result = new Privonex.baiduapi.ApiResult<object>();
            long totalSize = 0;
            long downloadedSize = 0;
            long[] sizeInfo = new long[2];
            HttpWebRequest CurrentDownLoadRequest = null;
            try
            {
                // A command cancelled before starting returns Cancel without any network call; a
                // null command means the download cannot be cancelled.
                if (aCommand != null && aCommand.IsCancel)
                {
                    result.status = Privonex.baiduapi.ResultStatus.Cancel;
                    return result;
                }
                Privonex.baiduapi.ApiResult<Privonex.baiduapi.Model.getReportFileUrlResponseInfo> retReport = new Privonex.baiduapi.ReportService(aApiHeader).getReportFileUrl(aFileId);
                // A call that succeeded but still lists failures is treated as failed, and its
                // header is passed back so callers see the service's reasons.
                if (retReport.status != Privonex.baiduapi.ResultStatus.Success || (retReport.header.failures != null && retReport.header.failures.Count > 0))
                {
                    result.status = Privonex.baiduapi.ResultStatus.Fail;
                    result.header = retReport.header;
                    return result;
                }
                // Only the first entry of the returned data is used; an empty list throws here and
                // ends in the Fail branch below.
                CurrentDownLoadRequest = (HttpWebRequest)HttpWebRequest.Create(new Uri(retReport.body.data[0].reportFilePath));

                // With the shared proxy setting off, the proxy is cleared so the request connects
                // directly instead of through the system proxy.
                if (!Pro.Common.HttpRequest.HttpRequestConfig.IsProxyOpen)
                    CurrentDownLoadRequest.Proxy = null;

                CurrentDownLoadRequest.Headers.Set("Pragma", "no-cache");
                CurrentDownLoadRequest.ContentType = "application/json";
                using (HttpWebResponse retHttp = (HttpWebResponse)CurrentDownLoadRequest.GetResponse())
                {
                    totalSize = retHttp.ContentLength;
                    sizeInfo[1] = totalSize;
                    using (Stream stream = retHttp.GetResponseStream())
                    {
                        // FileMode.Create truncates any existing file at the save path, and a
                        // cancel or error midway leaves the partly written file on disk.
                        using (FileStream downLoadFile = new FileStream(aSavePath, FileMode.Create))
                        {
                            byte[] buffer = new byte[512];
                            int i = 0;
                            // Read returns 0 only at end of stream, so the loop writes each chunk
                            // as it arrives. For example, a 1300-byte body arrives in reads of up
                            // to 512 bytes until all 1300 are written.
                            i = stream.Read(buffer, 0, 512);

                            while (i > 0)
                            {
                                if (aCommand != null && aCommand.IsCancel)
                                {
                                    result.status = Privonex.baiduapi.ResultStatus.Cancel;
                                    return result;
                                }

                                downLoadFile.Write(buffer, 0, i);
                                downloadedSize += i;
                                sizeInfo[0] = downloadedSize;

                                i = stream.Read(buffer, 0, 512);
                            }
                        }
                    }
                    retHttp.Close();
                    // Success is set only after the whole body has been read and written.
                    result.status = Privonex.baiduapi.ResultStatus.Success;
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes Fail, with a system failure header built from the message,
                // and the request is aborted. This covers a report-address call that throws, an
                // HTTP error status or a file error.
                result.status = Privonex.baiduapi.ResultStatus.Fail;
                result.header = APIFailureHelper.GetSystemFailure(ex.Message);
                if (CurrentDownLoadRequest != null)
                {
                    CurrentDownLoadRequest.Abort();
                    CurrentDownLoadRequest = null;
                }
                LogHelper.Print.Error(ex);
            }
            return result;
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool? GetFileFromUrl(TaskCommand aCommand, string saveFilePath, string url)
        {
            // The public entry always starts with retry allowed; only the private overload's own
            // recursive call passes true.
            return GetFileFromUrl(aCommand, saveFilePath, url, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool? GetFileFromUrl(TaskCommand aCommand, string saveFilePath, string url, bool isReDown)
        {
            // Returns true when the saved file has a recognised type and null when cancelled
            // during transfer. It returns false on any exception, or when the file is still of
            // type Other after the retry.
            bool? retValue = true;

            long totalSize = 0;
            long downloadedSize = 0;
            long[] sizeInfo = new long[2];
            HttpWebRequest CurrentDownLoadRequest = null;
            try
            {
                CurrentDownLoadRequest = (HttpWebRequest)HttpWebRequest.Create(url);

                if (!Pro.Common.HttpRequest.HttpRequestConfig.IsProxyOpen)
                    CurrentDownLoadRequest.Proxy = null;

                CurrentDownLoadRequest.Headers.Set("Pragma", "no-cache");
                CurrentDownLoadRequest.ContentType = "application/json";
                using (HttpWebResponse retHttp = (HttpWebResponse)CurrentDownLoadRequest.GetResponse())
                {
                    totalSize = retHttp.ContentLength;
                    sizeInfo[1] = totalSize;
                    using (Stream stream = retHttp.GetResponseStream())
                    {
                        using (FileStream downLoadFile = new FileStream(saveFilePath, FileMode.Create))
                        {
                            byte[] buffer = new byte[512];
                            int i = 0;
                            i = stream.Read(buffer, 0, 512);
                            while (i > 0)
                            {
                                if (aCommand != null && aCommand.IsCancel)
                                {
                                    return null;
                                }

                                downLoadFile.Write(buffer, 0, i);
                                downloadedSize += i;
                                sizeInfo[0] = downloadedSize;

                                i = stream.Read(buffer, 0, 512);
                            }
                        }
                    }
                    retHttp.Close();
                }
                // After a completed transfer, the file's detected type decides the outcome. Other
                // triggers a second full download into the same path with isReDown true, and that
                // second call does not retry again.
                if (Pro.Common.Tools.MyFileExtension.GetFileExtension(saveFilePath) == Pro.Common.Tools.EFileType.Other)
                {
                    if (!isReDown)
                    {
                        isReDown = true;
                        retValue = GetFileFromUrl(aCommand, saveFilePath, url, true);
                    }
                    // Trace: the first pass gives Other, the retry also gives Other and returns
                    // false, so false comes back here. If the retry returned true or null, the
                    // file is checked again and the result follows that check.
                    if (retValue == false)
                    {
                        return false;
                    }
                    else if (Pro.Common.Tools.MyFileExtension.GetFileExtension(saveFilePath) == Pro.Common.Tools.EFileType.Other)
                    {
                        retValue = false;
                        return retValue;
                    }
                    else
                    {
                        retValue = true;
                        return retValue;
                    }
                }
                else
                {
                    retValue = true;
                    return retValue;
                }
            }
            catch (Exception ex)
            {
                if (CurrentDownLoadRequest != null)
                {
                    CurrentDownLoadRequest.Abort();
                    CurrentDownLoadRequest = null;
                }
                // Every exception returns false; only a WebException, such as an unreachable URL
                // or an error status, is logged.
                if (ex is WebException)
                {
                    LogHelper.Print.Error("远程文件未找到", ex);
                }
                return false;
            }
        }

        /// <summary>
        /// ReportInfo
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReportInfo(TaskCommand aCommand, string aTitle, string aContent = "", string aDesc = "", System.Windows.Media.SolidColorBrush aColor = null)
        {
            try
            {
                // Any failure, including a null aCommand, is caught and logged, so reporting does
                // not interrupt the caller.
                DownloadReportDetailItemModel aItem = new DownloadReportDetailItemModel();
                aItem.Title = aTitle;
                aItem.Content = aContent;
                aItem.Desc = aDesc;
                aItem.TextColor = aColor;
                aCommand.ReportMessage(aItem);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
        #endregion
    }
}

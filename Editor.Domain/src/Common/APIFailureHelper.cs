/*
 * Builds failure records (ApiResFailure) and failure headers (ApiResHeader) for error responses,
 * and turns received failures back into display text or a numeric code. The builders fill in a
 * code (fixed at 3 for the system variants, chosen by the caller for the custom ones), a fixed
 * content text and the caller's message. The readers look each code up through ErrorManager, then
 * use the failure's message or, if that is empty, its content. Apart from the header overload of
 * GetFailureMessage, every method catches exceptions, logs them with LogHelper.Print.Error and
 * returns a default value (empty string, 0 or the object already built) instead of throwing.
 */
using Editor.Domain.Error;
using Privonex.baiduapi;
using System;
using System.Collections.Generic;
namespace Editor.Domain.Common
{
    public class APIFailureHelper
    {
        /// <summary>
        /// Returns a header whose status is 3, holding one failure with code 3, a fixed English
        /// content text and the caller's message. If adding that failure throws, the header still
        /// comes back with status 3 and an empty failures list.
        /// </summary>
        public static ApiResHeader GetSystemFailure(string aMessage)
        {
            ApiResHeader result = new ApiResHeader();
            result.status = 3;
            result.failures = new List<ApiResFailure>();
            try
            {
                ApiResFailure failItem = new ApiResFailure();
                failItem = new ApiResFailure() { code = 3, content = "undefined system error.", message = aMessage };
                result.failures.Add(failItem);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Uses the caller's code with a fixed content text. aMessage defaults to empty, so the
        /// list overload of GetFailureMessage falls back to showing the content text.
        /// </summary>
        public static ApiResFailure GetCustomFailure(int code, string aMessage = "")
        {
            ApiResFailure failItem = new ApiResFailure();
            try
            {
                failItem = new ApiResFailure() { code = code, content = "请求存在错误参数或格式不正确", message = aMessage };
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return failItem;
        }

        /// <summary>
        /// Builds the same failure as GetCustomFailure, wrapped in a one-element list that can be
        /// assigned directly to a header's failures.
        /// </summary>
        public static List<ApiResFailure> GetcustomFailures(int code, string aMessage = "")
        {
            List<ApiResFailure> failItemList = new List<ApiResFailure>();
            try
            {
                failItemList = new List<ApiResFailure>() { new ApiResFailure() { code = code, content = "请求存在错误参数或格式不正确", message = aMessage } };
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return failItemList;
        }

        /// <summary>
        /// Returns "" for a null header or a null or empty failures list. Otherwise it delegates to
        /// the list overload, so the text covers every failure, not only the first.
        /// </summary>
        public static string GetFailureMessage(ApiResHeader aHeader)
        {
            if (aHeader != null && aHeader.failures != null && aHeader.failures.Count > 0)
            {
                return GetFailureMessage(aHeader.failures);
            }
            return "";
        }

        /// <summary>
        /// Unlike the list overload, this gives only the prefixed ErrorManager text and never
        /// appends message or content. A null failure or an unknown code yields "".
        /// </summary>
        public static string GetFailureMessage(ApiResFailure aFail)
        {
            string result = "";
            try
            {
                if (aFail != null)
                {
                    if (ErrorManager.ExistErrorCode(aFail.code))
                    {
                        string errorMessage = ErrorManager.GetErrorMessage(aFail.code);
                        result = result + "错误原因：" + errorMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Gives 0 for a null failure, which is the same value a failure whose code is 0 returns.
        /// </summary>
        public static long GetFailureCode(ApiResFailure aFail)
        {
            try
            {
                if (aFail != null)
                {
                    return aFail.code;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return 0;
        }

        /// <summary>
        /// Reads only the first element. It returns 0 for a null list, an empty list or a null
        /// first item, even if later items hold codes.
        /// </summary>
        public static long GetFailureCode(List<ApiResFailure> aFails)
        {
            try
            {
                if (aFails != null && aFails.Count > 0 && aFails[0] != null)
                {
                    return aFails[0].code;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return 0;
        }

        /// <summary>
        /// For each non-null failure, it appends the ErrorManager text when the code is known, then
        /// the message (or the content when the message is empty), then CRLF. Null items are
        /// skipped with no line break. Example: failure A has a known code with text E and message
        /// "x", and failure B has an unknown code, no message and content "y". The result is
        /// "错误原因：E 失败描述：x。\r\n 失败描述：y。\r\n".
        /// </summary>
        public static string GetFailureMessage(List<ApiResFailure> aFails)
        {
            string result = "";
            try
            {
                if (aFails != null && aFails.Count > 0)
                {
                    foreach (ApiResFailure failItem in aFails)
                    {
                        if (failItem != null)
                        {
                            if (ErrorManager.ExistErrorCode(failItem.code))
                            {
                                string errorMessage = ErrorManager.GetErrorMessage(failItem.code);
                                result = result + "错误原因：" + errorMessage;
                            }
                            if (!string.IsNullOrEmpty(failItem.message))
                            {
                                result = result + @" 失败描述：" + failItem.message + "。";
                            }
                            else if (!string.IsNullOrEmpty(failItem.content))
                            {
                                result = result + @" 失败描述：" + failItem.content + "。";
                            }
                            result += "\r\n";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Has the same code 3 as GetSystemFailure, but uses the Chinese content text and a
        /// non-empty default message, and returns the bare failure rather than a header.
        /// </summary>
        public static ApiResFailure GetSysFailure(string aMessage = "系统错误")
        {
            ApiResFailure failItem = new ApiResFailure();
            try
            {
                failItem = new ApiResFailure() { code = 3, content = "请求存在错误参数或格式不正确", message = aMessage };
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return failItem;
        }

        /// <summary>
        /// List form of GetSysFailure. Its default message is empty, so formatted output shows the
        /// content text instead.
        /// </summary>
        public static List<ApiResFailure> GetSysFailures(string aMessage = "")
        {
            List<ApiResFailure> failItemList = new List<ApiResFailure>();
            try
            {
                failItemList = new List<ApiResFailure>() { new ApiResFailure() { code = 3, content = "请求存在错误参数或格式不正确", message = aMessage } };
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return failItemList;
        }
    }
}

// Stand-in for the ad platform API client's result types (Privonex.baiduapi): the platform's
// {header, body:{data:[...]}} answer.
using System.Collections.Generic;

namespace Privonex.baiduapi
{
    public enum ResultStatus
    {
        Success,
        Fail,
        Cancel
    }

    /// <summary>
    /// The answer's header: status 0 ok, 1 partly, 2 failed, 3 system error.
    /// </summary>
    public class ApiResHeader
    {
        public int status { get; set; }
        public List<ApiResFailure> failures { get; set; }
    }

    public class ApiResFailure
    {
        public int code { get; set; }
        public string content { get; set; }
        public string message { get; set; }
    }

    public class ApiResBody<T>
    {
        public List<T> data { get; set; }
    }

    public class ApiResult<T>
    {
        public ResultStatus status { get; set; }
        public ApiResHeader header { get; set; }
        public ApiResBody<T> body { get; set; }
    }

    /// <summary>
    /// The account's credentials sent with each request; the stand-in reads only the account.
    /// </summary>
    public class ApiHeader
    {
        /// <summary>
        /// The account the request is for (its id).
        /// </summary>
        public long accountId { get; set; }
    }
}

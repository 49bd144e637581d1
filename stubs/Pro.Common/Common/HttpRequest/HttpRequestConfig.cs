// Stand-in for the maker's Pro.Common.HttpRequest settings: whether requests use the system proxy.
namespace Pro.Common.HttpRequest
{
    public static class HttpRequestConfig
    {
        /// <summary>
        /// False: requests go direct (their proxy is cleared).
        /// </summary>
        public static bool IsProxyOpen = false;
    }
}

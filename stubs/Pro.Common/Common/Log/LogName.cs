// Stand-in for the maker's Pro.Common log names: the name of the log4net logger each is written to.
namespace Pro.Common
{
    public enum LogName
    {
        /// <summary>
        /// The editor's print log.
        /// </summary>
        Print
    }
}

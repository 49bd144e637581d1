/*
 * Keeps, per connection string, the data readers opened against it so they can be closed together
 * later. Add files a reader under its connection string, creating the list the first time that
 * string is seen. Clear closes every reader filed under the string and empties its list but keeps
 * the key. Both take a lock on the shared static dictionary, so the check, create and add steps
 * run as one unit.
 */
using System.Data.Common;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace Editor.DalSQLite.Manager {
    /// <summary>
    /// DataReader集合管理
    /// </summary>
    public class DataReaderManager {
        #region Property
        /// <summary>
        /// Maps each connection string to the readers opened on it; it is created by the static
        /// constructor before any Add or Clear can run.
        /// </summary>
        private static ConcurrentDictionary<string, List<DbDataReader>> _readersList;
        #endregion

        #region Function
        /// <summary>
        /// 添加DataReader
        /// </summary>
        /// <param name="aConnStr">连接字符串</param>
        /// <param name="aReader">DataReader</param>
        public static void Add(string aConnStr, DbDataReader aReader) {
            lock (_readersList) {
                // The key is checked and its list created inside the lock, so two callers adding
                // under a new connection string share one list.
                if (!_readersList.ContainsKey(aConnStr)) {
                    _readersList[aConnStr] = new List<DbDataReader>();
                }
                _readersList[aConnStr].Add(aReader);
            }
        }

        /// <summary>
        /// 清空对应连接字符串连接
        /// </summary>
        /// <param name="aConnStr">连接字符串</param>
        public static void Clear(string aConnStr) {
            lock (_readersList) {
                if (_readersList.ContainsKey(aConnStr)) {
                    foreach (DbDataReader item in _readersList[aConnStr]) {
                        item.Close();
                    }
                    // The key stays in the dictionary with an empty list, so the next Add for this
                    // string reuses that list.
                    _readersList[aConnStr].Clear();
                }
            }
        }
        #endregion

        #region 构造函数
        static DataReaderManager() {
            _readersList = new ConcurrentDictionary<string, List<DbDataReader>>();
        }
        #endregion
    }
}

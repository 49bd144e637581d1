using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Newtonsoft.Json;

namespace Editor.DalSQLite.Manager {
    /// <summary>
    /// 数据库连接管理: one open connection per DBKey. The file is the key's name under
    /// EditorConfig.EditorDBDataPath or EditorReportDataPath; when it is missing it is created
    /// from the schema EditorConfig names (EditorDB.pmod: SQL statements; Report.json: a JSON
    /// list of SQL statements).
    /// </summary>
    public class DBConn {
        #region Property
        /// <summary>
        /// 已打开的连接, by DBKey.ToString()
        /// </summary>
        private readonly Dictionary<string, SQLiteConnection> _conns = new Dictionary<string, SQLiteConnection>();
        #endregion

        #region Function
        /// <summary>
        /// 获取(打开或创建)连接
        /// </summary>
        /// <param name="aKey">数据库标识</param>
        public DbConnection GetConn(DBKey aKey) {
            lock (_conns) {
                SQLiteConnection lConn;
                if (_conns.TryGetValue(aKey.ToString(), out lConn) && lConn.State == System.Data.ConnectionState.Open) {
                    return lConn;
                }
                bool lReport = aKey.GetDBType() == EDBType.EditorReport;
                string lFile = GetFilePath(aKey);
                string lSchema = null;
                if (!File.Exists(lFile)) {
                    lSchema = File.ReadAllText(lReport ? EditorConfig.EditorReportTemplatePath : EditorConfig.EditorDBTemplatePath);
                    if (lReport) {
                        lSchema = string.Join(";\n", JsonConvert.DeserializeObject<List<string>>(lSchema)) + ";";
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(lFile));
                }
                lConn = new SQLiteConnection("Data Source=" + lFile + ";");
                lConn.Open();
                if (lSchema != null) {
                    using (SQLiteCommand lCmd = new SQLiteCommand(lSchema, lConn)) {
                        lCmd.ExecuteNonQuery();
                    }
                }
                _conns[aKey.ToString()] = lConn;
                return lConn;
            }
        }

        /// <summary>
        /// 数据库文件路径
        /// </summary>
        /// <param name="aKey">数据库标识</param>
        public string GetFilePath(DBKey aKey) {
            string lFolder = aKey.GetDBType() == EDBType.EditorReport ? EditorConfig.EditorReportDataPath : EditorConfig.EditorDBDataPath;
            return Path.Combine(lFolder, aKey.GetName() + ".db");
        }

        /// <summary>
        /// 关闭连接: the readers registered for it are closed first.
        /// </summary>
        /// <param name="aKey">数据库标识</param>
        public void Close(DBKey aKey) {
            lock (_conns) {
                SQLiteConnection lConn;
                if (_conns.TryGetValue(aKey.ToString(), out lConn)) {
                    DataReaderManager.Clear(lConn.ConnectionString);
                    lConn.Close();
                    _conns.Remove(aKey.ToString());
                }
            }
        }
        #endregion
    }
}

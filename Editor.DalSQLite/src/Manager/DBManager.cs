namespace Editor.DalSQLite.Manager {
    /// <summary>
    /// 数据库管理: holds the connection manager that DalFactory.DBManager.DBConn reaches.
    /// </summary>
    public class DBManager {
        /// <summary>
        /// 连接管理
        /// </summary>
        public DBConn DBConn { get; } = new DBConn();
    }
}

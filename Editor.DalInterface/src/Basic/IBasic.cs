using System.Collections.Generic;
using System.Data.Common;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.Basic
{
    /// <summary>
    /// What every data access class offers whatever its table: custom commands, scalar and reader
    /// execution, and the mapping between entities and command parameters or reader rows.
    /// </summary>
    public interface IBasic
    {
        /// <summary>
        /// 获取自定义命令对象
        /// </summary>
        DbCommand GetCustomCommand(DbConnection aConn, string aSql);

        /// <summary>
        /// 获取自定义命令对象(带参数)
        /// </summary>
        DbCommand GetCustomCommand(DbConnection aConn, string aSql, List<DbParameter> aParams);

        /// <summary>
        /// 执行并返回首行首列
        /// </summary>
        object ExecuteScalar(DbConnection aConn, string aSql, params DbParameter[] aParams);

        /// <summary>
        /// 执行查询，读取器登记到DataReaderManager，回调后关闭
        /// </summary>
        void ExecuteReader(DbCommand aComm, IDbDataReaderCallBack aCallBack);

        /// <summary>
        /// 执行查询并把每行经实体的SqlSet方法转为实体(只填查询到的列)
        /// </summary>
        List<T> GetList<T>(DbCommand aComm) where T : new();

        /// <summary>
        /// 设置参数: replaces a parameter of the same name (with or without "@") or adds one
        /// </summary>
        void SetParameter(DbCommand aComm, string aName, object aValue);

        /// <summary>
        /// 以"@列名"绑定实体SqlGet方法的值；不给列时绑定实体的全部列
        /// </summary>
        void SetModelParameter(DbCommand aComm, object aModel, params string[] aColumns);
    }
}

/*
 * Builds an SQLite command that inserts a keyword row or replaces it when a row with the same
 * unique key already exists. It only assembles the SQL text and attaches the connection. It adds
 * no parameter objects, so the caller must add a value for each of the 25 named placeholders
 * before executing it.
 */
#pragma warning disable 1591

namespace Editor.DalSQLite.EditorDB
{
	using System.Data.Common;
	using System.Text;
	using Editor.DalSQLite;
	using Editor.DalSQLite.Basic;
    using Editor.DalInterface.EditorDB;
    using Editor.Domain.EditorDB;
	
	/// <summary>
	/// Данные по таблице:Keyword:Переченью ключевых слов
	/// </summary>
	public partial class DKeyword : DBasic, IKeyword
	{   	
		
		
		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="aConn"></param>
		/// <returns>返回命令</returns>
		public DbCommand GetReplaceCommand(DbConnection aConn)
		{
			StringBuilder strSql=new StringBuilder();
			// INSERT OR REPLACE makes SQLite delete any existing row whose primary or unique key
			// conflicts with the new values, then insert the new row, so columns missing from this
			// list would take their defaults instead of keeping old values.
			strSql.Append("insert OR replace into " + Editor.Domain.EditorDB.JW_Keyword.TableName +" (");
			strSql.Append("Keyword");
			strSql.Append(",ClassI");
			strSql.Append(",Statu");
			strSql.Append(",CreateUser");
			strSql.Append(",CreateDate");
			strSql.Append(",EditUser");
			strSql.Append(",EditDate");
			strSql.Append(",SubmitUser");
			strSql.Append(",SubmitDate");
			strSql.Append(",OwnerFQGJ");
			strSql.Append(",OwnerFQRQ");
			strSql.Append(",OwnerSQH");
			strSql.Append(",OwnerSQR");
			strSql.Append(",OwnerSQNY");
			strSql.Append(",OwnerGKH");
			strSql.Append(",OwnerGKR");
			strSql.Append(",OwnerGKDORJ");
			strSql.Append(",OwnerGKB");
			strSql.Append(",OwnerZLMC");
			strSql.Append(",OwnerFMR");
			strSql.Append(",OwnerSQR2");
			strSql.Append(",OwnerGJHZCODE");
			strSql.Append(",Hangye");
			strSql.Append(",Remarks");
			strSql.Append(",Update_time");
			strSql.Append(")");
			// Placeholders follow the column order, but values bind by name, so each parameter the
			// caller adds must carry one of these names.
			strSql.Append(" values (");
			strSql.Append("@Keyword");
			strSql.Append(",@ClassI");
			strSql.Append(",@Statu");
			strSql.Append(",@CreateUser");
			strSql.Append(",@CreateDate");
			strSql.Append(",@EditUser");
			strSql.Append(",@EditDate");
			strSql.Append(",@SubmitUser");
			strSql.Append(",@SubmitDate");
			strSql.Append(",@OwnerFQGJ");
			strSql.Append(",@OwnerFQRQ");
			strSql.Append(",@OwnerSQH");
			strSql.Append(",@OwnerSQR");
			strSql.Append(",@OwnerSQNY");
			strSql.Append(",@OwnerGKH");
			strSql.Append(",@OwnerGKR");
			strSql.Append(",@OwnerGKDORJ");
			strSql.Append(",@OwnerGKB");
			strSql.Append(",@OwnerZLMC");
			strSql.Append(",@OwnerFMR");
			strSql.Append(",@OwnerSQR2");
			strSql.Append(",@OwnerGJHZCODE");
			strSql.Append(",@Hangye");
			strSql.Append(",@Remarks");
			strSql.Append(",@update_time");
			strSql.Append(") ;");
		
			// The command gets no transaction and the connection is not opened here, so opening
			// the connection and executing the command are left to the caller.
			DbCommand cmd = new System.Data.SQLite.SQLiteCommand();
			cmd.Connection = aConn;
			cmd.CommandText = strSql.ToString();		
			return cmd;
		}
	}
}
	
#pragma warning restore 1591

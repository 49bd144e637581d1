/*
 * Delegate handed a DbDataReader so the caller can read its result rows.
 */
using System.Data.Common;

namespace Editor.Domain.SQL.Model;

public delegate void IDbDataReaderCallBack(DbDataReader aRead);

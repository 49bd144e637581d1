/*
 * Exposes JW_DBInfo under its own type name, adding no members.
 */
using Editor.Domain.Config;
using System.Runtime.CompilerServices;

namespace Editor.Domain.EditorDB
{
	public class MDBInfo : JW_DBInfo
	{
	}
}

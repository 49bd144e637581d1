/*
 * Builds a SQLite command without running it. The command text is assembled from strings that
 * ResourceHost.StringLookup returns for fixed numeric ids, with JW_Keyword.TableName and aSUUID
 * spliced in. The other identifiers, some constants and the current time are bound as named
 * parameters. The caller gets back a command tied to aConn, runs it there, and owns it afterwards.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;

using Editor.DalInterface.Basic;
using Editor.DalInterface.EditorDB;

using Editor.DalSQLite.Basic;

using Pro.Common;
using Editor.Domain.EditorDB;
using System.Data.Common;

namespace Editor.DalSQLite.EditorDB
{
    public partial class DKeyword : DBasic, IKeyword, IBasic
    {
        #region GetDeleteReAddCommand
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers, so it keeps its own
        /// stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbCommand GetDeleteReAddCommand( DbConnection aConn, long aSUUID, long aPlanUUID, long aPlanID, long aGroupUUID, long aGroupID, long aUUID )
        {
            StringBuilder sql = new StringBuilder();
            List<System.Data.SQLite.SQLiteParameter> parameters = new List<System.Data.SQLite.SQLiteParameter>();

            // Each id is looked up in array order and appended with no separator. The array order
            // is therefore the order of the text, and moving, adding or dropping an entry changes
            // the statement.
            int[] sqlPartIds = new int[]
            {
                93454, 93466, 93472, 93480, 93486, 93506, 93512, 93528, 93534, 93556,
                93562, 93580, 93586, 93620, 93626, 93654, 93660, 93688, 93694, 93720,
                93726, 93736, 93742, 93758, 93764, 93776, 93782, 93800, 93806, 93830,
                93836, 93866, 93872, 93888, 93894, 93916, 93922, 93936, 93942, 93962,
                93968, 93988, 93994, 94020, 94026, 94058, 94064, 94102, 94108, 94130,
                94136, 94164, 94170, 94186, 94192, 94214, 94220, 94234, 94240, 94260,
                94266, 94292, 94298, 94330, 94336, 94348, 94354, 94372, 94378, 94400,
                94406, 94430, 94436, 94456, 94462, 94480, 94486, 94516, 94522, 94554,
                94560, 94588, 94594, 94620, 94626, 94658, 94664, 94698, 94704, 94740,
                94746, 94790, 94796, 94844, 94850, 94894, 94900, 94952, 94958, 95014,
                95020, 95072, 95078, 95110, 95132, 95146, 95152, 95162,
                95168, 95190, 95196, 95214, 95220, 95244, 95250, 95270, 95276, 95310,
                95316, 95344, 95350, 95378, 95384, 95410, 95416, 95428, 95434, 95452,
                95458, 95470, 95476, 95488, 95494, 95518, 95524, 95548, 95554, 95570,
                95576, 95592, 95598, 95612, 95618, 95632, 95638, 95658, 95664, 95684,
                95690, 95722, 95728, 95760, 95766, 95788, 95794, 95816, 95822, 95838,
                95844, 95860, 95866, 95880, 95886, 95900, 95906, 95932, 95938, 95964,
                95970, 95982, 95988, 96000, 96006, 96028, 96034, 96058, 96064, 96084,
                96090, 96108, 96114, 96144, 96150, 96182, 96188, 96216, 96222, 96248,
                96254, 96286, 96292, 96326, 96332, 96368, 96374, 96418, 96424, 96472,
                96478, 96522, 96528, 96580, 96586, 96642, 96648, 96700, 96706
            };

            // The opening text puts JW_Keyword.TableName between two looked-up pieces, so the
            // table name comes from that property and not from the lookup.
            sql.Append(ResourceHost.StringLookup.TbE28hShS(93418) + JW_Keyword.TableName + ResourceHost.StringLookup.TbE28hShS(93446));
            foreach (int sqlPartId in sqlPartIds)
            {
                sql.Append(ResourceHost.StringLookup.TbE28hShS(sqlPartId));
            }
            // The table name appears twice more here. aSUUID is written into the command text
            // itself rather than bound as a parameter, so each distinct aSUUID gives different
            // command text.
            sql.Append(string.Concat(new object[]
            {
                ResourceHost.StringLookup.TbE28hShS(96740), JW_Keyword.TableName,
                ResourceHost.StringLookup.TbE28hShS(96760), JW_Keyword.TableName,
                ResourceHost.StringLookup.TbE28hShS(96782), aSUUID
            }));
            sql.Append(ResourceHost.StringLookup.TbE28hShS(96804));

            // Each parameter name also comes from the lookup and must match a placeholder in the
            // assembled text. Here aUUID is bound.
            parameters.Add(new System.Data.SQLite.SQLiteParameter()
            {
                ParameterName = ResourceHost.StringLookup.TbE28hShS(96810),
                Value = aUUID
            });
            // This parameter always gets the constant 0L, whatever the caller passes.
            parameters.Add(new System.Data.SQLite.SQLiteParameter()
            {
                ParameterName = ResourceHost.StringLookup.TbE28hShS(96822),
                Value = 0L
            });
            parameters.Add(new System.Data.SQLite.SQLiteParameter()
            {
                ParameterName = ResourceHost.StringLookup.TbE28hShS(96830),
                Value = aPlanUUID
            });
            parameters.Add(new System.Data.SQLite.SQLiteParameter()
            {
                ParameterName = ResourceHost.StringLookup.TbE28hShS(96850),
                Value = aPlanID
            });
            parameters.Add(new System.Data.SQLite.SQLiteParameter()
            {
                ParameterName = ResourceHost.StringLookup.TbE28hShS(96866),
                Value = aGroupUUID
            });
            parameters.Add(new System.Data.SQLite.SQLiteParameter()
            {
                ParameterName = ResourceHost.StringLookup.TbE28hShS(96888),
                Value = aGroupID
            });
            // This parameter and the next are fixed at 1. Both are boxed as int, while the
            // identifiers above are long.
            parameters.Add(new System.Data.SQLite.SQLiteParameter()
            {
                ParameterName = ResourceHost.StringLookup.TbE28hShS(96906),
                Value = 1
            });
            parameters.Add(new System.Data.SQLite.SQLiteParameter()
            {
                ParameterName = ResourceHost.StringLookup.TbE28hShS(96916),
                Value = 1
            });
            // The time is read while the command is being built. If execution is delayed, the
            // stored value is still the build-time value.
            parameters.Add(new System.Data.SQLite.SQLiteParameter()
            {
                ParameterName = ResourceHost.StringLookup.TbE28hShS(96932),
                Value = MyTools.CurrentDateTime()
            });

            // The command gets aConn and the parameters but no transaction. It is returned without
            // being executed or disposed.
            System.Data.Common.DbCommand cmd = new System.Data.SQLite.SQLiteCommand();
            cmd.Connection = aConn;
            cmd.CommandText = sql.ToString();
            cmd.Parameters.AddRange(parameters.ToArray());
            return cmd;
        }
        #endregion

    }



}

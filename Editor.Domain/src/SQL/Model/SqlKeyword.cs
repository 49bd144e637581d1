/*
 * Provides SQL keyword fragments as static read-only strings, assigned once in the static
 * constructor, for building statements by string concatenation. The padding differs by keyword:
 * statement openers such as SELECT, UPDATE and INSERT INTO carry only a trailing space, and clause
 * words such as FROM, WHERE, SET and VALUES are padded on both sides.
 */
namespace Editor.Domain.SQL.Model
{
    public class SqlKeyword
    {
        public static readonly string SELECT;
        public static readonly string DELETEFROM;
        public static readonly string INSERTINTO;
        public static readonly string REPLACEINTO;
        public static readonly string VALUES;
        public static readonly string UPDATE;
        public static readonly string SET;
        public static readonly string FROM;
        public static readonly string WHERE;
        public static readonly string GROUPBY;
        public static readonly string ORDERBY;
        public static readonly string BETWEEN;
        public static readonly string AND;
        public static readonly string OR;
        public static readonly string IN;

        static SqlKeyword()
        {
            SELECT = "SELECT ";
            DELETEFROM = "DELETE FROM ";
            INSERTINTO = "INSERT INTO ";
            REPLACEINTO = "REPLACE INTO ";
            VALUES = " VALUES ";
            UPDATE = "UPDATE ";
            SET = " SET ";
            FROM = " FROM ";
            WHERE = " WHERE ";
            GROUPBY = " GROUP BY ";
            ORDERBY = " ORDER BY ";
            // BETWEEN emits a range test, distinct from the IN set-membership clause.
            BETWEEN = "BETWEEN ";
            // AND, OR and IN, like BETWEEN, have no leading space, so the text joined before them
            // must end in one.
            AND = "AND ";
            OR = "OR ";
            IN = "IN ";
        }
    }
}

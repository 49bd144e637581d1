/*
 * Domain model for keyword report rows that adds no members to JW_KeywordRpt.
 */
using Editor.Domain.CommEnum;
using Editor.Domain.Config;
using Editor.Domain.Error;
using Pro.Common;

namespace Editor.Domain.EditorDB
{
    public class MKeywordRpt : JW_KeywordRpt
    {
        public MKeywordRpt()
        { }
    }
}

/*
 * Carries one copy or cut selection; the constructor creates an empty index list and a new DBKey,
 * so neither starts out null.
 */
using System.Collections.Generic;
using Editor.Domain.CommEnum;

namespace Editor.Domain.Common
{
    public class CopyCutPasteModel
    {
        public EDataType DataType;
        public List<long> Indexs;
        public DBKey Key;
        public CopyCutPasteType EditType;

        public CopyCutPasteModel()
        {
            Indexs = new List<long>();
            Key = new DBKey();
        }
    }
}

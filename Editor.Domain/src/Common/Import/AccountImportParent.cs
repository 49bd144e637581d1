/*
 * Plain holder of two long identifiers and an ETagType value, all publicly settable.
 */
using Editor.Domain.CommEnum;

namespace Editor.Domain.Common.Import
{
    public class AccountImportParent
    {
        public long Uuid { get; set; }

        public long ID { get; set; }

        public ETagType TagType { get; set; }

        public AccountImportParent()
        {
        }
    }
}

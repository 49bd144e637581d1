/*
 * Pairs an EWordEditType with an object-typed payload that consumers must cast.
 */
using Editor.Domain.CommEnum;

namespace Editor.Domain.Common
{
    public class WordEditModel
    {
        public EWordEditType EditType { get; set; }

        public object EditModel { get; set; }
    }
}

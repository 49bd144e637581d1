using SDK = Privonex.MainSDK;
using Log = log4net;
using Pro.Common;

namespace Editor.Domain.EditorDB.TableColumn
{
    /// <summary>
    /// Column names for the negative word table. UUID links each word to the plan or group that
    /// owns it, so one UUID can have many rows, one per word.
    /// </summary>
    public class CNegativeWord
    {
        /// <summary>
        /// 关联该否定词的計划、组的 UUID
        /// </summary>
        public const string UUID = "UUID";

        /// <summary>
        /// 否定词本身
        /// </summary>
        public const string Word = "Word";
    }
}

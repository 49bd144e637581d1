using System.Collections.Generic;

namespace Editor.Domain.Error
{
    /// <summary>
    /// One validation outcome: the message of its error code.
    /// </summary>
    public class ValidResult
    {
        public string Message { get; set; }
    }

    /// <summary>
    /// Messages of the editor's local validation codes (9011xx-9014xx: excluded IPs, negative
    /// words, repeated names).
    /// </summary>
    public static class ErrorManager
    {
        private static readonly Dictionary<long, string> mMessages = new Dictionary<long, string>
        {
            { 901133, "排除IP数量超过上限" },
            { 901136, "排除IP段数量超过上限" },
            { 901203, "推广计划名称重复" },
            { 901251, "否定关键词数量超过上限" },
            { 901252, "精确否定关键词数量超过上限" },
            { 901259, "否定关键词与精确否定关键词重复" },
            { 901272, "排除IP不能为空" },
            { 901273, "排除IP格式不正确" },
            { 901274, "排除IP总数超过上限" },
            { 901411, "推广单元名称重复" },
            { 901441, "否定关键词数量超过上限" },
            { 901442, "精确否定关键词数量超过上限" },
            { 901443, "否定关键词长度超过40个字节" },
            { 901444, "精确否定关键词长度超过40个字节" },
        };

        public static bool ExistErrorCode(long aCode)
        {
            return mMessages.ContainsKey(aCode);
        }

        /// <summary>
        /// The code's message; "" for an unknown code.
        /// </summary>
        public static string GetErrorMessage(long aCode)
        {
            string message;
            return mMessages.TryGetValue(aCode, out message) ? message : "";
        }

        /// <summary>
        /// An unknown code gives "错误代码：" and the code.
        /// </summary>
        public static ValidResult GetValidationResult(long aCode)
        {
            return new ValidResult { Message = ExistErrorCode(aCode) ? GetErrorMessage(aCode) : "错误代码：" + aCode };
        }
    }
}

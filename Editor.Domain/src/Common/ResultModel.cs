/*
 * Wraps Newtonsoft.Json so callers get an empty string or a default object instead of an
 * exception, and each failure is logged. It also defines a pair of column-name and error-code
 * fields.
 */
using System;

namespace Editor.Domain.Common
{
    public class JsonHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string SerializeObject(object value)
        {
            try
            {
                // An object whose ToString is empty, such as an empty string, is treated like null
                // and yields an empty string rather than a quoted JSON string.
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    return "";
                }

                return Newtonsoft.Json.JsonConvert.SerializeObject(value);
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error("对象序列化失败：" + value, ex);
                return string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T Deserialize<T>(string value) where T : new()
        {
            try
            {
                // Both empty input and the JSON text of an empty string give a new T, not null.
                if (string.IsNullOrEmpty(value) || value == "\"\"")
                {
                    return new T();
                }

                return (T)Newtonsoft.Json.JsonConvert.DeserializeObject(value, typeof(T));
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error("对象反序列化失败：" + value, ex);
                // Unlike empty input, a parse failure returns default(T), which is null when T is
                // a class.
                return default(T);
            }
        }
    }

    public class LocalStatusModel
    {
        public string ColumnName;

        public long ErrorCode;
    }
}

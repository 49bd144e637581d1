/*
 * Identifies a database by its type and an optional key string, written as text such as
 * EditorDB_abc or just EditorDB. That text drives GetName, ToString, hashing and equality, so two
 * instances with the same type and key compare equal and hash alike.
 */
using Editor.Domain.CommEnum;
using System;

namespace Editor.Domain.Common
{
    public class DBKey
    {
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static string UserIndex = "";
        /// <summary>
        /// Key
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// DBType
        /// </summary>
        public EDBType DBType { private get; set; }
        /// <summary>
        /// GetDBTypeString
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetDBTypeString()
        {
            // Only EditorDB and EditorReport map to names; any other value yields an empty string,
            // so ToString then becomes just the underscore and key, for example _abc.
            switch (DBType)
            {
                case EDBType.EditorDB:
                    {
                        return "EditorDB";
                    }
                case EDBType.EditorReport:
                    {
                        return "EditorReport";
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// DBType has a private getter, so this is how callers read the type back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EDBType GetDBType()
        {
            return DBType;
        }

        /// <summary>
        /// 标识
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// GetName
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetName()
        {
            // Gives the same text as ToString: when Key is empty or null, the underscore and
            // suffix are dropped.
            if (string.IsNullOrEmpty(Key))
            {
                return GetDBTypeString();
            }
            else
            {
                return GetDBTypeString() + "_" + Key;
            }
        }
        /// <summary>
        /// ToString
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return GetDBTypeString() + (string.IsNullOrEmpty(Key) ? string.Empty : "_" + Key);
        }
        /// <summary>
        /// Hashcode
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // Hash and equality both come from the type-and-key text and leave out Tag. Key and
            // DBType need to stay unchanged while an instance sits in a hashed collection, or it
            // will no longer be found.
            return ToString().GetHashCode();
        }
        /// <summary>
        /// Equals
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // Compares the identity text of another DBKey; any other object is unequal.
            DBKey other = obj as DBKey;
            return other != null && string.Equals(ToString(), other.ToString(), StringComparison.Ordinal);
        }
    }
}

// Stand-in for the maker's Pro.Common enum display text: the AttachBinderData attribute that the
// domain's enums carry, and the extension that reads it back.
using System;
using System.Reflection;

namespace Pro.Common
{
    /// <summary>
    /// Display text of one enum member, e.g. [AttachBinderData("暂停推广")].
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class AttachBinderDataAttribute : Attribute
    {
        public string Text { get; private set; }

        public AttachBinderDataAttribute(string aText)
        {
            Text = aText;
        }
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// The member's AttachBinderData text; a member without one (or a value that names no
        /// member) gives its ToString().
        /// </summary>
        public static string GetAttachBinderData(this Enum aValue)
        {
            FieldInfo field = aValue.GetType().GetField(aValue.ToString());
            AttachBinderDataAttribute attr = field == null ? null : field.GetCustomAttribute<AttachBinderDataAttribute>();
            return attr != null ? attr.Text : aValue.ToString();
        }
    }
}

/*
 * Holds two public int fields, both zero until set, with no validation.
 */
namespace Editor.Domain.Setting
{
    public class EditorConfigSetting
    {
        public int DefaultSortType;
        public int IgnoreValidate;
    }
}

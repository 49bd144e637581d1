/*
 * Stores a named hotkey as a raw integer key code plus an optional modifier; the numbers are not
 * mapped to any key enumeration here.
 */
namespace Editor.Domain.Setting
{
    public class HotkeySetting
    {
        private string name;
        private int key;
        private int? modifier;

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public int Key
        {
            get
            {
                return key;
            }

            set
            {
                key = value;
            }
        }

        /// <summary>
        /// Nullable, so a hotkey with no modifier stays distinct from one whose modifier value is
        /// zero.
        /// </summary>
        public int? Modifier
        {
            get
            {
                return modifier;
            }

            set
            {
                modifier = value;
            }
        }
    }
}

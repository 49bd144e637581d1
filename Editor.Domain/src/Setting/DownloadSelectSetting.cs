/*
 * Carries a single ClearOther flag, false by default, as a plain get/set property.
 */
namespace Editor.Domain.Setting
{
    public class DownloadSelectSetting
    {
        private bool clearOther;

        public bool ClearOther
        {
            get
            {
                return clearOther;
            }

            set
            {
                clearOther = value;
            }
        }
    }
}

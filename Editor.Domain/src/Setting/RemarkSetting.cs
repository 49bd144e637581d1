/*
 * Pairs an account ID with a free-text remark as two plain settable properties, so one object
 * holds one remark for one account, with no validation or length limit.
 */
namespace Editor.Domain.Setting
{
    public class RemarkSetting
    {
        private long accountId;
        private string remark;

        public long AccountID
        {
            get
            {
                return accountId;
            }

            set
            {
                accountId = value;
            }
        }

        public string Remark
        {
            get
            {
                return remark;
            }

            set
            {
                remark = value;
            }
        }
    }
}

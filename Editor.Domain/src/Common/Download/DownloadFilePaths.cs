/*
 * Holds the file paths of a download package, one for each level from account through campaign, ad
 * group and keyword to creative. Each property only reads and writes its backing field with no
 * validation, so a path that is never set stays null.
 */
namespace Editor.Domain.Common.Download
{
    /// <summary>
    /// 下载包的文件地址
    /// </summary>
    public class DownloadFilePaths
    {
        private string _account;

        public string AccountFilePath
        {
            get { return _account; }
            set { _account = value; }
        }
        private string _campaign;

        public string CampaignFilePath
        {
            get { return _campaign; }
            set { _campaign = value; }
        }
        private string _adgroup;

        public string AdGroupFilePath
        {
            get { return _adgroup; }
            set { _adgroup = value; }
        }
        private string _keyword;

        public string KeywordFilePath
        {
            get { return _keyword; }
            set { _keyword = value; }
        }
        private string _creative;

        public string CreativeFilePath
        {
            get { return _creative; }
            set { _creative = value; }
        }
    }
}

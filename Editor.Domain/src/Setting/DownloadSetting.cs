/*
 * Records one download as an account ID, a file path and a download time. Until they are set, the
 * time is DateTime.MinValue and the path is null, and nothing here checks that the path exists or
 * that the ID is valid.
 */
using System;

namespace Editor.Domain.Setting
{
    public class DownloadSetting
    {
        private long accountId;
        private string filePath;
        private DateTime downloadTime;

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

        public string FilePath
        {
            get
            {
                return filePath;
            }

            set
            {
                filePath = value;
            }
        }

        public DateTime DownloadTime
        {
            get
            {
                return downloadTime;
            }

            set
            {
                downloadTime = value;
            }
        }
    }
}

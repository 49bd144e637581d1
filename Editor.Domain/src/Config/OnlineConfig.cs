/*
 * Holds static upload settings: a queue count of 100 and an UploadSetting that stays null until
 * assigned.
 */
using Editor.Domain.Setting;

namespace Editor.Domain.Config
{
    public class OnlineConfig
    {
       public static int UploadQueueCount = 100; 
        /// <summary>
        /// 上传变量
        /// </summary>
        public static UploadSetting Upload;
    }
}

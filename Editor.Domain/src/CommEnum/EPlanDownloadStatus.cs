/*
 * Local sync state of a plan: Downloaded 0 or NotDownloaded 1.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EPlanDownloadStatus
{
    [AttachBinderData("本地已同步")]
    Downloaded,
    [AttachBinderData("未同步")]
    NotDownloaded
}

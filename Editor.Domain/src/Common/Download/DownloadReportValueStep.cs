/*
 * Report download stages in order, from sending the request (0) through task, data, file and save
 * to Complate (5).
 */
using Pro.Common;

namespace Editor.Domain.Common.Download;

public enum DownloadReportValueStep
{
    [AttachBinderData("发送请求")]
    SendReques,
    [AttachBinderData("生成任务")]
    CreateTask,
    [AttachBinderData("生成数据")]
    CreateData,
    [AttachBinderData("下载文件")]
    DownloadFile,
    [AttachBinderData("保存数据")]
    SaveData,
    [AttachBinderData("下载完成")]
    Complate
}

/*
 * Task kinds start with None at 0, then Upload, Download, Import, Export and Edit numbered 1 to 5.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum ETaskType
{
    [AttachBinderData("无")]
    None,
    [AttachBinderData("上传")]
    Upload,
    [AttachBinderData("下载")]
    Download,
    [AttachBinderData("导入")]
    Import,
    [AttachBinderData("导出")]
    Export,
    [AttachBinderData("编辑")]
    Edit
}

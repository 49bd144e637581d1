/*
 * Upload steps Select, Check and Upload, numbered 0 to 2.
 */
namespace Editor.Domain.CommEnum;

public enum EUploadStep
{
    Select,
    Check,
    Upload
}

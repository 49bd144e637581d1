/*
 * Download outcomes Success, Fail and RollBack, numbered 0 to 2 in that order.
 */
namespace Editor.Domain.CommEnum;

public enum EDownloadResult
{
    Success,
    Fail,
    RollBack
}

/*
 * Distinguishes two login account kinds, Client (0) and Manager (1), each with a Chinese label.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum;

public enum EAccountLoginType
{
    [AttachBinderData("客服")]
    Client,
    [AttachBinderData("代理商")]
    Manager
}

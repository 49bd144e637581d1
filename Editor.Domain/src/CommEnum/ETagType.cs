/*
 * Local change tag in which Default 0 means unchanged, followed by Add, Update and Delete.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum
{
	public enum ETagType
	{
		[AttachBinderData("无修改")]
		Default,
		[AttachBinderData("新增")]
		Add,
		[AttachBinderData("修改")]
		Update,
		[AttachBinderData("删除")]
		Delete
	}
}

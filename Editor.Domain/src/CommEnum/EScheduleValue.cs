/*
 * Schedule value is either pause 0, labelled as stopping delivery, or enable 1, labelled as
 * delivering.
 */
using Pro.Common;

namespace Editor.Domain.CommEnum
{
	public enum EScheduleValue
	{
		[AttachBinderData("暂停投放")]
		pause,
		[AttachBinderData("投放")]
		enable
	}
}

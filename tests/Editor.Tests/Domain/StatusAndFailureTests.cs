/*
 * Checks how stored status codes become the editor's online statuses at each level, and how API
 * failures become codes and message text, including the failures the editor builds itself.
 */
using System.Collections.Generic;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Privonex.baiduapi;
using Xunit;

namespace Editor.Tests.Domain
{
    /// <summary>
    /// Stored platform statuses and API failures turned into what the editor shows.
    /// </summary>
    public class StatusAndFailureTests
    {
        [Fact]
        public void GetOnlineStatus_MapsTheStoredCodePerLevel()
        {
            // The level picks which statuses a code can map to, so the same check runs with a
            // level and a code each time.
            Assert.Equal(EOnlineStatus.Account_Effect, OnlineStatusHelper.GetOnlineStatus(EDataType.Account, 2));
            Assert.Equal(EOnlineStatus.Plan_PauseSchedule, OnlineStatusHelper.GetOnlineStatus(EDataType.Plan, 22));
            Assert.Equal(EOnlineStatus.Group_PlanPause, OnlineStatusHelper.GetOnlineStatus(EDataType.Group, 33));
            Assert.Equal(EOnlineStatus.Keyword_Effective_MobileAudit, OnlineStatusHelper.GetOnlineStatus(EDataType.Keyword, 40));
            Assert.Equal(EOnlineStatus.Idea_Effective_MobileAudit, OnlineStatusHelper.GetOnlineStatus(EDataType.Idea, 57));
        }

        [Fact]
        public void GetOnlineStatus_UnknownCodeOrLevelIsNone()
        {
            // 21 is a plan code, not a group one.
            Assert.Equal(EOnlineStatus.None, OnlineStatusHelper.GetOnlineStatus(EDataType.Group, 21));
            // With no level, the code maps to None.
            Assert.Equal(EOnlineStatus.None, OnlineStatusHelper.GetOnlineStatus(EDataType.NONE, 2));
        }

        [Fact]
        public void GetSystemFailure_IsStatusAndCode3WithTheMessage()
        {
            // A system failure carries status 3 and one failure with code 3, whose message is the
            // given text.
            ApiResHeader header = APIFailureHelper.GetSystemFailure("timeout");
            Assert.Equal(3, header.status);
            Assert.Single(header.failures);
            Assert.Equal(3L, APIFailureHelper.GetFailureCode(header.failures));
            // Each failure gives one line: a leading space, the description label, the text, a
            // full stop and CRLF.
            Assert.Equal(" 失败描述：timeout。\r\n", APIFailureHelper.GetFailureMessage(header));
        }

        [Fact]
        public void GetFailureMessage_OneLinePerFailureMessageElseContent()
        {
            List<ApiResFailure> fails = new List<ApiResFailure>
            {
                APIFailureHelper.GetCustomFailure(901273, "1.2.3"),
                null,
                new ApiResFailure { code = 7, content = "content only" },
            };
            // The known custom code puts its reason before the description, the null entry is
            // skipped, and a failure with no message falls back to its content.
            Assert.Equal("错误原因：排除IP格式不正确 失败描述：1.2.3。\r\n 失败描述：content only。\r\n", APIFailureHelper.GetFailureMessage(fails));
            // The single-failure form gives the known code's reason only.
            Assert.Equal("错误原因：排除IP格式不正确", APIFailureHelper.GetFailureMessage(fails[0]));
            // Code 7 has no known reason, so the single form gives an empty string even though the
            // failure has content.
            Assert.Equal("", APIFailureHelper.GetFailureMessage(fails[2]));
        }

        [Fact]
        public void GetFailureCodeAndMessage_EmptyInputsGiveZeroAndEmpty()
        {
            // A null failure, or an empty list, reads as code 0.
            Assert.Equal(0L, APIFailureHelper.GetFailureCode((ApiResFailure)null));
            Assert.Equal(0L, APIFailureHelper.GetFailureCode(new List<ApiResFailure>()));
            // GetcustomFailures wraps the code in a list, and the list form reads it back.
            Assert.Equal(901274L, APIFailureHelper.GetFailureCode(APIFailureHelper.GetcustomFailures(901274)));
            Assert.Equal("", APIFailureHelper.GetFailureMessage((ApiResHeader)null));
            Assert.Equal("", APIFailureHelper.GetFailureMessage(new ApiResHeader()));
        }
    }
}

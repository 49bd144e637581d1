/*
 * Holds static sample texts and URLs that fill preview layouts for ideas and sublinks. All are
 * writable public fields with no logic. Sublink_DescUrl carries five semicolon-separated segments
 * in its query value, one for each of the five sublink title fields.
 */
namespace Editor.Domain.Config
{
    public class PreviewConfig
    {
        #region......创意计划

        /// <summary>
        /// Sample show URL, visit URL, title and first description line for the idea preview. The
        /// description is a digit-string placeholder, like Sublink_Desc4.
        /// </summary>
        public static string Idea_ShowUrl = "http://www.baidu.com";
        public static string Idea_VisitUrl = "http://www.baidu.com/event?event=访问";
        public static string Idea_Title = "精准匹配关键词";
        public static string Idea_Desc1 = "123456789";
        #endregion

        #region......超链

        /// <summary>
        /// 第一行超链标题
        /// </summary>
        public static string Sublink_Desc1 = "精准匹配关键词";

        /// <summary>
        /// 第二行超链标题
        /// </summary>
        public static string Sublink_Desc2 = "点击进入";

        /// <summary>
        /// 第三行超链标题
        /// </summary>
        public static string Sublink_Desc3 = "智能推荐背单词";

        /// <summary>
        /// 第四行超链标题
        /// </summary>
        public static string Sublink_Desc4 = "123456789";

        /// <summary>
        /// 第五行超链标题
        /// </summary>
        public static string Sublink_Desc5 = "点击请稍等";

        /// <summary>
        /// 超链描述(占位为五行)
        /// </summary>
        public static string Sublink_DescUrl = "http://www.baidu.com/event?event=事件;访问;展现;访问;描述事件";

        public static string PreviewSublinkDesc = "超链展现";
        #endregion
    }
}

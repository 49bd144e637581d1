/*
 * Search keyword with free text and an integer type code.
 */
using System;

namespace Editor.Domain.Common.Download
{
    /// <summary>
    /// 系统查选 关键字
    /// </summary>
    public class DownloadSearchModel
    {
        public string Text { get; set; }
        public int Type { get; set; }
    }
}

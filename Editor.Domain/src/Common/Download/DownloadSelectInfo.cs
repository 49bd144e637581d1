/*
 * Parameters for adding downloads: plan ids, an all-accounts flag, a download type and a
 * ClearOther flag.
 */
using System;
using System.Collections.Generic;

namespace Editor.Domain.Common.Download
{
    /// <summary>
    /// 添加下载执行对象
    /// </summary>
    public class DownloadSelectInfo
    {
        public List<long> PlanIDs { get; set; }
        public bool IsAllAccount { get; set; }
        public DownloadType Type { get; set; }
        public bool ClearOther { get; set; }
    }
}

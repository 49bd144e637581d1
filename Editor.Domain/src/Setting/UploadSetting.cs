/*
 * Holds maximum counts for plans, groups, keywords, ideas and templates, each split into add,
 * update and delete. The constructor fills in default caps, and the fields stay public and
 * writable, so any of them can be changed afterwards.
 */
using System.ComponentModel;

namespace Editor.Domain.Setting
{
    public class UploadSetting
    {
        public UploadSetting()
        {
            //默认最大数
            this.PlanAddCount = 80;
            this.PlanUpdateCount = 80;
            // Delete caps do not follow the add caps: plans allow 10 deletes against 80 adds,
            // while groups, keywords, ideas and templates each allow 8000 deletes, more than their
            // add limits.
            this.PlanDeleteCount = 10;
            this.GroupAddCount = 3000;
            this.GroupUpdateCount = 3000;
            this.GroupDeleteCount = 8000;
            this.KeywordAddCount = 4000;
            this.KeywordUpdateCount = 4000;
            this.KeywordDeleteCount = 8000;
            this.IdeaAddCount = 2000;
            this.IdeaUpdateCount = 2000;
            this.IdeaDeleteCount = 8000;
            this.TemplateAddCount = 2000;
            this.TemplateUpdateCount = 2000;
            this.TemplateDeleteCount = 8000;
        }
        
        public int PlanAddCount;
        public int PlanUpdateCount;
        public int PlanDeleteCount;

        public int GroupAddCount;
        public int GroupUpdateCount;
        public int GroupDeleteCount;


        public int KeywordAddCount;
        public int KeywordUpdateCount;
        public int KeywordDeleteCount;

        public int IdeaAddCount;
        public int IdeaUpdateCount;
        public int IdeaDeleteCount;
        public int TemplateAddCount;
        public int TemplateUpdateCount;
        public int TemplateDeleteCount;
    }
}

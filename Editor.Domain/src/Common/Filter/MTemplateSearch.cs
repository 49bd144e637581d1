/*
 * Pairs a template search kind from ETemplateSearch with a template name; the name stays null
 * until it is set.
 */
using Editor.Domain.CommEnum;

namespace Editor.Domain.Common.Filter
{
    public class MTemplateSearch
    {
        private ETemplateSearch _type;
        private string _templateName;

        public ETemplateSearch SearchType
        {
            get { return _type; }
            set { _type = value; }
        }
        
        public string TemplateName
        {
            get { return _templateName; }
            set { _templateName = value; }
        }
    }
}

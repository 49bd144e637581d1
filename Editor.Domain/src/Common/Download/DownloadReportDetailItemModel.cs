/*
 * Carries one detail row of a download report: a title, content, a description and a text colour.
 * The colour is a WPF brush, which is why System.Windows.Media is referenced.
 */
using System.Windows.Media;

namespace Editor.Domain.Common.Download
{
    public class DownloadReportDetailItemModel
    {
        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _content;

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        private string _desc;

        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// Backs TextColor and stays null until it is assigned.
        /// </summary>
        private SolidColorBrush _color;

        public SolidColorBrush TextColor
        {
            get { return _color; }
            set { _color = value; }
        }
    }
}

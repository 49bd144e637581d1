/*
 * Gathers the settings of one export request: where to write, which database key and selected
 * Uuids, what kind of selection, which extras to include, and a grid report filter. The fields are
 * plain and get no defaults, so the list and the filter stay null and both flags stay false until
 * a caller sets them.
 */
using Editor.Domain.Common.Report;
using Editor.Domain.CommEnum;
using System;
using System.Collections.Generic;

namespace Editor.Domain.Common.Export
{
    public class ExportSelectModel
    {
        private string _filePath;

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        private DBKey _key;

        public DBKey Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// The list is stored by reference, so later changes to the caller's list show up here too.
        /// </summary>
        private List<long> _selectUuids;       

        public List<long> SelectUuids
        {
            get { return _selectUuids; }
            set { _selectUuids = value; }
        }

        private EExportSelectType _exportType;

        public EExportSelectType ExportType
        {
            get { return _exportType; }
            set { _exportType = value; }
        }

        private Boolean _needID;

        public Boolean NeedID
        {
            get { return _needID; }
            set { _needID = value; }
        }

        private Boolean _needChild;

        public Boolean NeedChild
        {
            get { return _needChild; }
            set { _needChild = value; }
        }
        private GridReportFilter _reportFilter;
        public GridReportFilter ReportFilter
        {
            get { return _reportFilter; }
            set { _reportFilter = value; }
        }

    }
}

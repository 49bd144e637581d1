/*
 * Groups a list of ImportDataModel entries with a line number, an EDataType, an IgnoreProgress
 * flag and two parent name strings.
 */
using Editor.Domain.CommEnum;
using System.Collections.Generic;

namespace Editor.Domain.Common.Import
{
    public class ImportPackageModel
    {
        public bool IgnoreProgress { get; set; }

        public int Line { get; set; }

        public EDataType DataType { get; set; }

        /// <summary>
        /// The constructor does not create this list, so it stays null until assigned.
        /// </summary>
        public List<ImportDataModel> Package { get; set; }

        public string ParentGroupName { get; set; }

        public string ParentPlanName { get; set; }

        public ImportPackageModel()
        {
        }
    }
}

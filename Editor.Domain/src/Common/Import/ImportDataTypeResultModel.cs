/*
 * Tallies outcomes for one EDataType as success and fail counts plus a list of error records.
 */
using Editor.Domain.CommEnum;
using System.Collections.Generic;

namespace Editor.Domain.Common.Import
{
    public class ImportDataTypeResultModel
    {
        public EDataType DataType;
        public int SuccessCount;
        public int FailCount;
        public List<ImportErrorModel> Errors;

        public ImportDataTypeResultModel()
        {
            // Errors starts as an empty list, so callers can add to it without first creating one.
            this.Errors = new List<ImportErrorModel>();
        }
    }
}

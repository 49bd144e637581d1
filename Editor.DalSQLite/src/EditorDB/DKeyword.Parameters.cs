/*
 * Binds one keyword record to a database command as named parameters, so a single command can
 * carry every stored column of that record. Each value is read through the record's matching
 * SqlGet accessor and handed to the three-argument SetParameter overload under a name prefixed
 * with "In". That overload does the actual binding, and this method only decides which value goes
 * under which name.
 */
namespace Editor.DalSQLite.EditorDB
{
    using Editor.DalInterface.EditorDB;
    using Editor.DalSQLite.Basic;
    using Editor.Domain.EditorDB;

    public partial class DKeyword : DBasic, IKeyword
    {
        /// <summary>
        /// The record is read without a null check, so passing a null aData fails on the first
        /// accessor call before anything is bound.
        /// </summary>
        public void SetParameter(System.Data.Common.DbCommand aComm, Editor.Domain.EditorDB.JW_Keyword aData)
        {
            // Each name must match a placeholder in the command's SQL text exactly, since a
            // misspelled name would not line up with the value it is meant to supply.
            SetParameter(aComm, "InUUID", aData.SqlGetUUID());
            SetParameter(aComm, "InID", aData.SqlGetID());
            // Plan and group links are each passed twice, as a UUID and as an ID, so the command
            // can refer to either form.
            SetParameter(aComm, "InPlanUUID", aData.SqlGetPlanUUID());
            SetParameter(aComm, "InPlanID", aData.SqlGetPlanID());
            SetParameter(aComm, "InGroupUUID", aData.SqlGetGroupUUID());
            SetParameter(aComm, "InGroupID", aData.SqlGetGroupID());
            // The four status values come next, each bound under its own name like the fields
            // above.
            SetParameter(aComm, "InConflictsStatus", aData.SqlGetConflictsStatus());
            SetParameter(aComm, "InRepeatStatus", aData.SqlGetRepeatStatus());
            SetParameter(aComm, "InOnlineStatus", aData.SqlGetOnlineStatus());
            SetParameter(aComm, "InLocalStatus", aData.SqlGetLocalStatus());
            // From here through Tabs every field is followed by its Bak counterpart, bound as a
            // separate parameter whose name adds "Bak", so both values travel in the same command.
            SetParameter(aComm, "InTag", aData.SqlGetTag());
            SetParameter(aComm, "InTagBak", aData.SqlGetTagBak());
            SetParameter(aComm, "InWord", aData.SqlGetWord());
            SetParameter(aComm, "InWordBak", aData.SqlGetWordBak());
            SetParameter(aComm, "InWordLength", aData.SqlGetWordLength());
            SetParameter(aComm, "InWordLengthBak", aData.SqlGetWordLengthBak());
            SetParameter(aComm, "InPinYin", aData.SqlGetPinYin());
            SetParameter(aComm, "InPinYinBak", aData.SqlGetPinYinBak());
            SetParameter(aComm, "InPrice", aData.SqlGetPrice());
            SetParameter(aComm, "InPriceBak", aData.SqlGetPriceBak());
            SetParameter(aComm, "InVisitUrl", aData.SqlGetVisitUrl());
            SetParameter(aComm, "InVisitUrlBak", aData.SqlGetVisitUrlBak());
            SetParameter(aComm, "InMobileVisitUrl", aData.SqlGetMobileVisitUrl());
            SetParameter(aComm, "InMobileVisitUrlBak", aData.SqlGetMobileVisitUrlBak());
            SetParameter(aComm, "InMatchType", aData.SqlGetMatchType());
            SetParameter(aComm, "InMatchTypeBak", aData.SqlGetMatchTypeBak());
            SetParameter(aComm, "InRepeat", aData.SqlGetRepeat());
            SetParameter(aComm, "InRepeatBak", aData.SqlGetRepeatBak());
            SetParameter(aComm, "InPause", aData.SqlGetPause());
            SetParameter(aComm, "InPauseBak", aData.SqlGetPauseBak());
            SetParameter(aComm, "InMatchPrefer", aData.SqlGetMatchPrefer());
            SetParameter(aComm, "InMatchPreferBak", aData.SqlGetMatchPreferBak());
            SetParameter(aComm, "InTabs", aData.SqlGetTabs());
            SetParameter(aComm, "InTabsBak", aData.SqlGetTabsBak());
            // The quality fields form two parallel groups of four, Quality, Reliable, Reason and
            // Scale, one group for PC and one for mobile, with no Bak copies.
            SetParameter(aComm, "InPCQuality", aData.SqlGetPCQuality());
            SetParameter(aComm, "InPCReliable", aData.SqlGetPCReliable());
            SetParameter(aComm, "InPCReason", aData.SqlGetPCReason());
            SetParameter(aComm, "InPCScale", aData.SqlGetPCScale());
            SetParameter(aComm, "InMobileQuality", aData.SqlGetMobileQuality());
            SetParameter(aComm, "InMobileReliable", aData.SqlGetMobileReliable());
            SetParameter(aComm, "InMobileReason", aData.SqlGetMobileReason());
            SetParameter(aComm, "InMobileScale", aData.SqlGetMobileScale());
            // Three price guides come first, then three estimated ratings for PC followed by the
            // same three for mobile.
            SetParameter(aComm, "InLeftPriceGuide", aData.SqlGetLeftPriceGuide());
            SetParameter(aComm, "InLeft3PriceGuide", aData.SqlGetLeft3PriceGuide());
            SetParameter(aComm, "InMobilePriceGuide", aData.SqlGetMobilePriceGuide());
            SetParameter(aComm, "InPCEstimatedClickRate", aData.SqlGetPCEstimatedClickRate());
            SetParameter(aComm, "InPCBusinessRelationship", aData.SqlGetPCBusinessRelationship());
            SetParameter(aComm, "InPCLandPageExperience", aData.SqlGetPCLandPageExperience());
            SetParameter(aComm, "InMobileEstimatedClickRate", aData.SqlGetMobileEstimatedClickRate());
            SetParameter(aComm, "InMobileBusinessRelationship", aData.SqlGetMobileBusinessRelationship());
            SetParameter(aComm, "InMobileLandPageExperience", aData.SqlGetMobileLandPageExperience());
            // The update time is taken from the record as it stands and is not computed here.
            SetParameter(aComm, "InLastUpdateTime", aData.SqlGetLastUpdateTime());
        }
    }
}

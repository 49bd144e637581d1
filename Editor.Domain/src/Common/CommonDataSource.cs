/*
 * Builds combo box item lists from enum members. Each property makes a fresh list on every read. A
 * list comes either from a fixed member list, whose order is the order shown, or from every member
 * of an enum in Enum.GetValues order. Items turns each member into a CommonControlItem whose Text
 * comes from GetAttachBinderData.
 */
using Editor.Domain.CommEnum;
using Pro.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Editor.Domain.Common
{
    /// <summary>
    /// Items of the editor's combo boxes: Text is the member's display text, Value the member.
    /// </summary>
    public static class CommonDataSource
    {
        /// <summary>
        /// Only these two members are offered, with enable first.
        /// </summary>
        public static List<CommonControlItem> PauseSource { get { return Items(EPause.enable, EPause.pause); } }

        public static List<CommonControlItem> ShowProbSource { get { return Items(EShowProb.Preferred, EShowProb.Alternate); } }

        public static List<CommonControlItem> CampaignBidPreferSource { get { return Items(EBidPrefer.PC, EBidPrefer.Mobile); } }

        /// <summary>
        /// Enum.GetValues returns every member ordered by value, so a member added to
        /// EDevicePreference appears here without a change.
        /// </summary>
        public static List<CommonControlItem> DevicePreferSource { get { return Items(Enum.GetValues(typeof(EDevicePreference)).Cast<Enum>().ToArray()); } }

        public static List<CommonControlItem> MatchTypeSource { get { return Items(Enum.GetValues(typeof(EMatchType)).Cast<Enum>().ToArray()); } }

        public static List<CommonControlItem> MatchPreferSource { get { return Items(Enum.GetValues(typeof(EKeywordMatchPrefer)).Cast<Enum>().ToArray()); } }

        /// <summary>
        /// The date ranges the account report handles, the default (last seven days) first.
        /// </summary>
        public static List<CommonControlItem> AccountReportDateSource { get { return Items(EReportDateType.LastSevenDay, EReportDateType.Yesterday, EReportDateType.Today); } }

        /// <summary>
        /// All comes first, followed by PC and Mobile.
        /// </summary>
        public static List<CommonControlItem> AccountReportDeviceTypeSource { get { return Items(EDeviceType.All, EDeviceType.PC, EDeviceType.Mobile); } }

        /// <summary>
        /// The items keep the order of aValues, and an empty argument list gives an empty list.
        /// </summary>
        private static List<CommonControlItem> Items(params Enum[] aValues)
        {
            List<CommonControlItem> items = new List<CommonControlItem>();
            foreach (Enum value in aValues)
            {
                // Value holds the boxed enum member itself, so a selected item can be cast back to
                // its enum type.
                items.Add(new CommonControlItem { Text = value.GetAttachBinderData(), Value = value });
            }
            return items;
        }
    }
}

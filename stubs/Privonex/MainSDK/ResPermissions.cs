// Stand-in for the host program's SDK permission record (Privonex.MainSDK.Models). The host
// stand-in never hands one out: every permission check stays closed.
using System;

namespace Privonex.MainSDK.Models
{
    public enum EUserType
    {
        UnKnow,
        Normal,
        VIP
    }

    public class ResPermissions
    {
        /// <summary>
        /// User type, and the buy, current and expiry dates.
        /// </summary>
        public EUserType UT { get; set; }
        public DateTime BDate { get; set; }
        public DateTime CDate { get; set; }
        public DateTime EDate { get; set; }
        /// <summary>
        /// The product's own permission flags.
        /// </summary>
        public object Details { get; set; }
    }
}

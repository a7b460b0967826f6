/*
 * Header is a mutable bag of check header values with no validation or initializers. Unset
 * DateTime properties hold DateTime.MinValue, unset ints hold 0, and unset strings and
 * InformationLines stay null.
 */
using System;
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.OrderRequestResponse
{
    public class Header
    {
        public string OrgShortName { get; set; }
        public string LocRef { get; set; }
        public int RvcRef { get; set; }
        public string IdempotencyId { get; set; }
        public int CheckEmployeeRef { get; set; }
        public int OrderTypeRef { get; set; }
        public string CheckRef { get; set; }
        public int CheckNumber { get; set; }
        public string CheckName { get; set; }
        public string TableName { get; set; }
        public int TableGroupNumber { get; set; }
        public DateTime OpenTime { get; set; }
        public DateTime FireTime { get; set; }
        public DateTime PickupTime { get; set; }
        public int GuestCount { get; set; }
        public string Language { get; set; }
        public bool IsTrainingCheck { get; set; }
        /// <summary>
        /// No list is created here, so a consumer must create it before adding lines.
        /// </summary>
        public List<string> InformationLines { get; set; }
        public string Status { get; set; }
    }
}

/*
 * Payment entry for an order; OrderPayments fills Amount and Gratuity in currency units converted
 * from cents. Status, SubType, Type and accountNumber default to the mapper's fallback values, and
 * the mapper leaves expiration null.
 */
using System;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Pos.NCR.InStore.Core.Models
{
    public class NCRPayment
    {
        public double Amount { get; set; }
        public string Description { get; set; }
        public double Gratuity { get; set; }
        public string LineId { get; set; }
        public object MaskedPan { get; set; }
        public string ReferenceId { get; set; }
        public string Token { get; set; }
        public string Status { get; set; } = "Paid";
        public bool PayBalance { get; set; }
        public string SubType { get; set; } = "Prepaid";
        public string Type { get; set; } = "Other";
        public string accountNumber { get; set; } = "";
        public Expiration expiration { get; set; }
        public string paymentTime { get; set; }
    }
    /// <summary>
    /// Card expiry as numeric month and year.
    /// </summary>
    public class Expiration
    {
        public int month { get; set; }
        public int year { get; set; }
    }
}

/*
 * Describes the JSON sent to build a check and the check returned for it. SimphonyOrderRequest
 * nests a header with menu items, combo meals, tenders, service charges and discounts, down to
 * condiments and their prefixes. SimphonyOrderResponse mirrors the returned check with names, unit
 * prices, seats, taxes and totals. Request types carry no JSON attributes, so their wire names
 * follow whatever serializer settings send them, while every response property is bound to an
 * explicit camelCase key for Json.NET. SimphonyMenuItem is reused for combo parts,
 * SimphonyCheckDiscount serves both check-level and item-level discounts, and SimphonyExtension
 * hangs off tenders, service charges and discounts.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Pos.Oracle.Simphony.Gen2.Core.Models.OrderRequestResponse
{
    public class SimphonyOrderRequest
    {
        public Header Header { get; set; }
        public List<SimphonyMenuItem> MenuItems { get; set; }
        public List<SimphonyComboMeals> ComboMeals { get; set; }
        public List<SimphonyCheckTender> Tenders { get; set; }
        public List<SimphonyCheckServiceCharge> ServiceCharges { get; set; }
        public List<SimphonyCheckDiscount> Discounts { get; set; }
    }

    /// <summary>
    /// Identifies where and how the check is opened. The int references default to 0 and the list
    /// to null when not assigned, and IdempotencyId is plain text that nothing here generates or
    /// checks.
    /// </summary>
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

        /// <summary>
        /// These times are non-nullable, so any left unset hold DateTime.MinValue. They are written
        /// out like any other time unless the serializer is set to skip defaults.
        /// </summary>
        public DateTime OpenTime { get; set; }
        public DateTime FireTime { get; set; }
        public DateTime PickupTime { get; set; }
        public int GuestCount { get; set; }
        public string Language { get; set; }
        public bool IsTrainingCheck { get; set; }
        public List<string> InformationLines { get; set; }
        public string Status { get; set; }
    }

    /// <summary>
    /// One line item. Its ItemDiscounts reuse the check-level discount type, and each condiment
    /// carries its own quantity, sequences and prefixes.
    /// </summary>
    public class SimphonyMenuItem
    {
        public int MenuItemId { get; set; }
        /// <summary>
        /// Quantity is a double, so fractional amounts such as 0.5 are representable, but combining
        /// it with the decimal money amounts needs an explicit cast.
        /// </summary>
        public double Quantity { get; set; }
        public int DefinitionSequence { get; set; }
        public int PriceSequence { get; set; }
        public string ReferenceText { get; set; }
        public List<SimphonyCheckDiscount> ItemDiscounts { get; set; }
        public List<SimphonyCondiment> Condiments { get; set; }
    }

    public class SimphonyCondiment
    {
        public int CondimentId { get; set; }
        public double Quantity { get; set; }
        public int DefinitionSequence { get; set; }
        public int PriceSequence { get; set; }
        public List<Prefixes> Prefixes { get; set; }
    }

    public class Prefixes
    {
        public int PrefixId { get; set; }
    }


    /// <summary>
    /// A combo is sent as its own ComboItem plus a MainItem and SideItems, all in the same item
    /// shape, so condiments and item discounts can appear on any part.
    /// </summary>
    public class SimphonyComboMeals
    {
        public int ComboMealId { get; set; }
        public SimphonyMenuItem ComboItem { get; set; }
        public SimphonyMenuItem MainItem { get; set; }
        public List<SimphonyMenuItem> SideItems { get; set; }
    }

    public class SimphonyCheckTender
    {
        public int TenderId { get; set; }
        public string Name { get; set; }
        public decimal Total { get; set; }
        public decimal ChargedTipTotal { get; set; }
        public string ReferenceText { get; set; }
        public List<SimphonyExtension> Extensions { get; set; }
    }

    /// <summary>
    /// A named piece of extra data attached to a tender, service charge or discount. Data is a
    /// string whatever DataType says, so typed values must be formatted as text before sending.
    /// </summary>
    public class SimphonyExtension
    {
        public string DisplayName { get; set; }
        public string AppName { get; set; }
        public string DataName { get; set; }
        public string DataType { get; set; }
        public string Data { get; set; }
        public List<string> Options { get; set; }
    }

    public class SimphonyCheckServiceCharge
    {
        public int ServiceChargeId { get; set; }
        public string Name { get; set; }
        public decimal Total { get; set; }
        public int Seat { get; set; }
        public string ReferenceText { get; set; }
        public List<SimphonyExtension> Extensions { get; set; }
    }

    public class SimphonyCheckDiscount
    {
        public int DiscountId { get; set; }
        public string Name { get; set; }
        public int Seat { get; set; }
        public string ReferenceText { get; set; }
        /// <summary>
        /// Total is a double here, unlike the decimal totals on tenders and service charges.
        /// Copying it from a decimal amount therefore needs an explicit cast and may lose
        /// precision.
        /// </summary>
        public double Total { get; set; }
        public bool IsAutomatic { get; set; }
        public List<SimphonyExtension> Extensions { get; set; }
    }

    /// <summary>
    /// Filled by Json.NET from the returned check. Keys missing from the body leave lists and
    /// objects null and numbers 0, so callers cannot assume every section is present.
    /// </summary>
    public class SimphonyOrderResponse
    {
        [JsonProperty("header")]
        public SimphonyHeaderResponse Header { get; set; }

        [JsonProperty("menuItems")]
        public List<SimphonyMenuItemResponse> MenuItems { get; set; }

        [JsonProperty("comboMeals")]
        public List<SimphonyComboMealResponse> ComboMeals { get; set; }

        [JsonProperty("serviceCharges")]
        public List<SimphonyServiceChargeResponse> ServiceCharges { get; set; }

        /// <summary>
        /// Extensions and the header's InformationLines are untyped lists, so the caller must
        /// inspect or convert each element before use.
        /// </summary>
        [JsonProperty("extensions")]
        public List<object> Extensions { get; set; }

        [JsonProperty("taxes")]
        public List<SimphonyTaxisResponse> Taxes { get; set; }

        [JsonProperty("tenders")]
        public List<SimphonyTenderResponse> Tenders { get; set; }

        [JsonProperty("totals")]
        public SimphonyTotalsResponse Totals { get; set; }
    }

    /// <summary>
    /// Echoes the request header and adds PreparationStatus, but has no fire or pickup time.
    /// </summary>
    public class SimphonyHeaderResponse
    {
        [JsonProperty("orgShortName")]
        public string OrgShortName { get; set; }

        [JsonProperty("locRef")]
        public string LocRef { get; set; }

        [JsonProperty("rvcRef")]
        public int RvcRef { get; set; }

        [JsonProperty("checkRef")]
        public string CheckRef { get; set; }

        [JsonProperty("idempotencyId")]
        public string IdempotencyId { get; set; }

        [JsonProperty("checkNumber")]
        public int CheckNumber { get; set; }

        [JsonProperty("checkName")]
        public string CheckName { get; set; }

        [JsonProperty("checkEmployeeRef")]
        public int CheckEmployeeRef { get; set; }

        [JsonProperty("orderTypeRef")]
        public int OrderTypeRef { get; set; }

        [JsonProperty("tableName")]
        public string TableName { get; set; }

        [JsonProperty("tableGroupNumber")]
        public int TableGroupNumber { get; set; }

        [JsonProperty("openTime")]
        public DateTime OpenTime { get; set; }

        [JsonProperty("guestCount")]
        public int GuestCount { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }

        [JsonProperty("isTrainingCheck")]
        public bool IsTrainingCheck { get; set; }

        [JsonProperty("informationLines")]
        public List<object> InformationLines { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("preparationStatus")]
        public string PreparationStatus { get; set; }
    }

    /// <summary>
    /// A priced line as returned. It carries Name, UnitPrice, Total, Seat and Surcharge, none of
    /// which the request item sends.
    /// </summary>
    public class SimphonyMenuItemResponse
    {
        [JsonProperty("menuItemId")]
        public int MenuItemId { get; set; }

        [JsonProperty("definitionSequence")]
        public int DefinitionSequence { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("quantity")]
        public double Quantity { get; set; }

        [JsonProperty("unitPrice")]
        public decimal UnitPrice { get; set; }

        [JsonProperty("priceSequence")]
        public int PriceSequence { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("seat")]
        public int Seat { get; set; }

        [JsonProperty("surcharge")]
        public decimal Surcharge { get; set; }

        [JsonProperty("condiments")]
        public List<SimphonyCondimentResponse> Condiments { get; set; }
    }

    /// <summary>
    /// Seat appears at combo level only in the response; the request combo type has no seat.
    /// </summary>
    public class SimphonyComboMealResponse
    {
        [JsonProperty("comboMealId")]
        public int ComboMealId { get; set; }

        [JsonProperty("seat")]
        public int Seat { get; set; }

        [JsonProperty("comboItem")]
        public SimphonyMenuItemResponse ComboItem { get; set; }

        [JsonProperty("mainItem")]
        public SimphonyMenuItemResponse MainItem { get; set; }

        [JsonProperty("sideItems")]
        public List<SimphonyMenuItemResponse> SideItems { get; set; }
    }

    /// <summary>
    /// Check-level amounts taken as returned. Nothing here recomputes them or checks them against
    /// the item, tax or tender lists.
    /// </summary>
    public class SimphonyTotalsResponse
    {
        [JsonProperty("subtotal")]
        public decimal Subtotal { get; set; }

        [JsonProperty("subtotalDiscountTotal")]
        public decimal SubtotalDiscountTotal { get; set; }

        [JsonProperty("autoServiceChargeTotal")]
        public decimal AutoServiceChargeTotal { get; set; }

        [JsonProperty("serviceChargeTotal")]
        public decimal ServiceChargeTotal { get; set; }

        [JsonProperty("taxTotal")]
        public decimal TaxTotal { get; set; }

        [JsonProperty("paymentTotal")]
        public decimal PaymentTotal { get; set; }

        [JsonProperty("totalDue")]
        public decimal TotalDue { get; set; }
    }

    public class SimphonyCondimentResponse
    {
        [JsonProperty("condimentId")]
        public int CondimentId { get; set; }

        [JsonProperty("definitionSequence")]
        public int DefinitionSequence { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("quantity")]
        public double Quantity { get; set; }

        [JsonProperty("unitPrice")]
        public decimal UnitPrice { get; set; }

        [JsonProperty("priceSequence")]
        public int PriceSequence { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("seat")]
        public int Seat { get; set; }

        [JsonProperty("surcharge")]
        public decimal Surcharge { get; set; }

        [JsonProperty("prefixes")]
        public List<SimphonyPrefixResponse> Prefixes { get; set; }
    }

    public class SimphonyPrefixResponse
    {
        /// <summary>
        /// This is the only nullable id in these models. A null or absent prefixId leaves null
        /// here, whereas an absent key for an int property elsewhere becomes 0 and a JSON null
        /// there fails conversion.
        /// </summary>
        [JsonProperty("prefixId")]
        public int? PrefixId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}

/*
 * Describes the check returned by the service as a tree of classes bound with Newtonsoft.Json:
 * MulesoftOrderResponse holds one header and one totals block, plus lists of menu items, combo
 * meals, service charges, taxes, tenders and untyped extensions. Menu items nest condiments,
 * condiments nest prefixes, and combo meals reuse the menu item shape for their combo, main and
 * side entries. The classes hold no logic and share no state; deserialization fills them property
 * by property and callers read them afterwards.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.OrderRequestResponse
{
    /// <summary>
    /// Check returned by the service; JSON names are camelCase through JsonProperty, so renaming a
    /// C# property does not change the wire name.
    /// </summary>
    public class MulesoftOrderResponse
    {
        /// <summary>
        /// Header and Totals are single objects, not lists; if the JSON omits them they stay null,
        /// so readers must check before dereferencing.
        /// </summary>
        [JsonProperty("header")]
        public SimphonyHeaderResponse Header { get; set; }

        /// <summary>
        /// Each list property stays null, not empty, when its key is absent from the JSON, so
        /// iterate only after a null check; an empty JSON array gives an empty list.
        /// </summary>
        [JsonProperty("menuItems")]
        public List<SimphonyMenuItemResponse> MenuItems { get; set; }

        [JsonProperty("comboMeals")]
        public List<SimphonyComboMealResponse> ComboMeals { get; set; }

        [JsonProperty("serviceCharges")]
        public List<SimphonyServiceChargeResponse> ServiceCharges { get; set; }

        /// <summary>
        /// Extensions and InformationLines are read as plain objects, so their contents are left
        /// untyped.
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

    // ---------------------- HEADER ----------------------
    public class SimphonyHeaderResponse
    {
        [JsonProperty("orgShortName")]
        public string OrgShortName { get; set; }

        [JsonProperty("locRef")]
        public string LocRef { get; set; }

        /// <summary>
        /// RvcRef is an int while LocRef and CheckRef are strings; a null or non-numeric rvcRef
        /// makes Newtonsoft.Json throw during deserialization rather than leave a default.
        /// </summary>
        [JsonProperty("rvcRef")]
        public int RvcRef { get; set; }

        [JsonProperty("checkRef")]
        public string CheckRef { get; set; }

        [JsonProperty("idempotencyId")]
        public string IdempotencyId { get; set; }

        /// <summary>
        /// Value-type fields such as CheckNumber, GuestCount and IsTrainingCheck fall back to 0 or
        /// false when absent, so a missing value cannot be told apart from a real zero.
        /// </summary>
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

        /// <summary>
        /// OpenTime is non-nullable, so an absent openTime yields DateTime.MinValue, while a JSON
        /// null here throws.
        /// </summary>
        [JsonProperty("openTime")]
        public DateTime OpenTime { get; set; }

        [JsonProperty("guestCount")]
        public int GuestCount { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }

        [JsonProperty("isTrainingCheck")]
        public bool IsTrainingCheck { get; set; }

        /// <summary>
        /// Read as List&lt;object&gt;, while the request Header sends List&lt;string&gt;.
        /// </summary>
        [JsonProperty("informationLines")]
        public List<object> InformationLines { get; set; }

        /// <summary>
        /// Status and PreparationStatus are free strings, not enums, so any value the service sends
        /// is accepted unchanged.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("preparationStatus")]
        public string PreparationStatus { get; set; }
    }

    // ---------------------- MENU ITEM ----------------------
    public class SimphonyMenuItemResponse
    {
        [JsonProperty("menuItemId")]
        public int MenuItemId { get; set; }

        [JsonProperty("definitionSequence")]
        public int DefinitionSequence { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Quantity is a double, allowing fractional amounts such as 0.5, while the money fields
        /// use decimal so cents are kept without binary rounding.
        /// </summary>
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

        /// <summary>
        /// Condiments hang under each menu item, including the items inside a combo meal, since
        /// combo entries reuse this class.
        /// </summary>
        [JsonProperty("condiments")]
        public List<SimphonyCondimentResponse> Condiments { get; set; }
    }

    // ---------------------- COMBO MEAL ----------------------
    public class SimphonyComboMealResponse
    {
        [JsonProperty("comboMealId")]
        public int ComboMealId { get; set; }

        [JsonProperty("seat")]
        public int Seat { get; set; }

        /// <summary>
        /// ComboItem and MainItem are single menu items that may be null; SideItems holds any
        /// number of further items, each with its own condiments.
        /// </summary>
        [JsonProperty("comboItem")]
        public SimphonyMenuItemResponse ComboItem { get; set; }

        [JsonProperty("mainItem")]
        public SimphonyMenuItemResponse MainItem { get; set; }

        [JsonProperty("sideItems")]
        public List<SimphonyMenuItemResponse> SideItems { get; set; }
    }

    // ---------------------- SERVICE CHARGE ----------------------
    public class SimphonyServiceChargeResponse
    {
        [JsonProperty("serviceChargeId")]
        public int ServiceChargeId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("seat")]
        public int Seat { get; set; }
    }

    // ---------------------- TAX ----------------------
    public class SimphonyTaxisResponse
    {
        /// <summary>
        /// One entry per tax rate, keyed by TaxRateId; Total is its only amount, and no rate
        /// percentage is part of the shape.
        /// </summary>
        [JsonProperty("taxRateId")]
        public int TaxRateId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }
    }

    // ---------------------- TENDER ----------------------
    public class SimphonyTenderResponse
    {
        [JsonProperty("tenderId")]
        public int TenderId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }

        /// <summary>
        /// ChargedTipTotal is a separate decimal beside Total; nothing here adds the two together.
        /// </summary>
        [JsonProperty("chargedTipTotal")]
        public decimal ChargedTipTotal { get; set; }
    }

    // ---------------------- TOTALS ----------------------
    public class SimphonyTotalsResponse
    {
        /// <summary>
        /// The totals are read as sent; none of these fields is recomputed from the line items in
        /// these classes.
        /// </summary>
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

    // ---------------------- CONDIMENT ----------------------
    public class SimphonyCondimentResponse
    {
        [JsonProperty("condimentId")]
        public int CondimentId { get; set; }

        [JsonProperty("definitionSequence")]
        public int DefinitionSequence { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Condiment fields mirror the menu item's, including Seat and Surcharge, so both levels
        /// can be read the same way.
        /// </summary>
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

        /// <summary>
        /// Prefixes stays null when absent, like the other lists.
        /// </summary>
        [JsonProperty("prefixes")]
        public List<SimphonyPrefixResponse> Prefixes { get; set; }
    }

    // ---------------------- PREFIX ----------------------
    public class SimphonyPrefixResponse
    {
        /// <summary>
        /// PrefixId is nullable, so a prefix may come back without an id.
        /// </summary>
        [JsonProperty("prefixId")]
        public int? PrefixId { get; set; }

        /// <summary>
        /// Name is read independently of PrefixId, so a prefix with a null id can still carry a
        /// name.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
    }

}

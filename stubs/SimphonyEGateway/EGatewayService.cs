// Stand-in for the Oracle Simphony Gen1 EGateway service (SimphonyPosAPIWeb): implements the generated
// SimphonyPosApiWeb.SimphonyPosAPIWebSoap contract of Pos over the XML record sets in the data folder (one file
// per configuration type, named after its record element, e.g. DbMenuItemPrice.xml). Checks live in memory.
using System.Globalization;
using System.Xml.Linq;
using Pos.Oracle.Simphony.Gen1.ProxyIntegrations;
using SimphonyPosApiWeb;

namespace SimphonyEGateway;

/// <summary>
/// Tax here is one flat percentage applied to the subtotal. The real EGateway service derives tax
/// from the tax rates configured in Simphony.
/// </summary>
public class EGatewayService(string dataFolder, decimal taxPercent) : SimphonyPosAPIWebSoap
{
    // The response property that carries each configuration type's records.
    static readonly Dictionary<EConfigurationInfoType, string> Properties = new()
    {
        [EConfigurationInfoType.MENUITEMMASTERS] = nameof(SimphonyPosApi_ConfigInfoResponse.MenuItemMasters),
        [EConfigurationInfoType.MENUITEMPRICE] = nameof(SimphonyPosApi_ConfigInfoResponse.MenuItemPrice),
        [EConfigurationInfoType.MENUITEMCLASS] = nameof(SimphonyPosApi_ConfigInfoResponse.MenuItemClass),
        [EConfigurationInfoType.MENUITEMDEFINITIONS] = nameof(SimphonyPosApi_ConfigInfoResponse.MenuItemDefinitions),
        [EConfigurationInfoType.MAJORGROUP] = nameof(SimphonyPosApi_ConfigInfoResponse.MajorGroup),
        [EConfigurationInfoType.FAMILYGROUP] = nameof(SimphonyPosApi_ConfigInfoResponse.FamilyGroups),
        [EConfigurationInfoType.ORDERTYPE] = nameof(SimphonyPosApi_ConfigInfoResponse.OrderType),
        [EConfigurationInfoType.TENDERMEDIA] = nameof(SimphonyPosApi_ConfigInfoResponse.TenderMedia),
        [EConfigurationInfoType.DISCOUNTDEFINITIONS] = nameof(SimphonyPosApi_ConfigInfoResponse.Discounts),
        [EConfigurationInfoType.SERVICECHARGE] = nameof(SimphonyPosApi_ConfigInfoResponse.ServiceCharge),
        [EConfigurationInfoType.SUBMENULEVEL] = nameof(SimphonyPosApi_ConfigInfoResponse.SubMenuLevel),
        [EConfigurationInfoType.MAINMENULEVEL] = nameof(SimphonyPosApi_ConfigInfoResponse.MainMenuLevel),
        [EConfigurationInfoType.MENULEVEL] = nameof(SimphonyPosApi_ConfigInfoResponse.MenuLevel),
    };

    record Check(SimphonyPosApi_GuestCheck GuestCheck, decimal SubTotal, decimal Tax, decimal Other, decimal Due);

    readonly Dictionary<int, Check> checks = new();
    int lastCheckNum;

    class Failure(TransactionServices_ErrorCode code, string message) : Exception(message)
    {
        public TransactionServices_ErrorCode Code { get; } = code;
    }

    static SimphonyPosApi_OperationalResult Result(Failure? failure = null) => new()
    {
        Success = failure == null,
        ErrorCode = failure?.Code ?? TransactionServices_ErrorCode.Success,
        ErrorMessage = failure?.Message ?? "",
    };

    // Re-read on every call, so edits to the data folder apply at once; a missing file is an empty record set.
    XElement Records(EConfigurationInfoType type)
    {
        var name = SimphonyXMLFileNames.xmlNodeNames[type];
        var path = Path.Combine(dataFolder, name + ".xml");
        return File.Exists(path) ? XElement.Load(path) : new XElement("ArrayOf" + name);
    }

    XElement Find(EConfigurationInfoType type, string key, int value, TransactionServices_ErrorCode code, string what) =>
        Records(type).Elements().FirstOrDefault(r => (string?)r.Element(key) == value.ToString(CultureInfo.InvariantCulture))
        ?? throw new Failure(code, $"{what} {value} not found");

    static decimal Amount(string? text) =>
        string.IsNullOrWhiteSpace(text) ? 0 : decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture);

    static string Money(decimal amount) => amount.ToString("0.00", CultureInfo.InvariantCulture);

    public Task<GetConfigurationInfoExResponse> GetConfigurationInfoExAsync(GetConfigurationInfoExRequest request)
    {
        var response = new SimphonyPosApi_ConfigInfoResponse { OperationalResult = Result() };
        var infos = request.configInfoRequest?.ConfigurationInfo ?? [];
        response.ConfigInfoType = infos.Select(i => i.ConfigurationInfoTypeID).ToArray();
        foreach (var info in infos)
        {
            if (!Properties.TryGetValue(info.ConfigurationInfoTypeID, out var property))
                return Task.FromResult(new GetConfigurationInfoExResponse(new SimphonyPosApi_ConfigInfoResponse
                {
                    OperationalResult = Result(new(TransactionServices_ErrorCode.InvalidConfigInfoType, $"Configuration type {info.ConfigurationInfoTypeID} is not served")),
                }));
            // StartIndex is 1-based; past the end the page is an empty root element.
            var all = Records(info.ConfigurationInfoTypeID);
            var page = all.Elements().Skip(Math.Max(info.StartIndex, 1) - 1).Take(info.MaxRecordCount > 0 ? info.MaxRecordCount : int.MaxValue);
            typeof(SimphonyPosApi_ConfigInfoResponse).GetProperty(property)!
                .SetValue(response, new XElement(all.Name, page).ToString(SaveOptions.DisableFormatting));
        }
        return Task.FromResult(new GetConfigurationInfoExResponse(response));
    }

    // The price of an item (or condiment) by master object number: its definition's price at the requested menu
    // level, else at the lowest level it has.
    decimal Price(SimphonyPosApi_MenuItemDefinition item)
    {
        var definition = Find(EConfigurationInfoType.MENUITEMDEFINITIONS, "MiMasterObjNum", item.MiObjectNum, TransactionServices_ErrorCode.InvalidArguments, "Menu item");
        if ((bool?)definition.Element("OutOfMenuItem") == true)
            throw new Failure(TransactionServices_ErrorCode.MenuItemOutOfOrder, $"Menu item {item.MiObjectNum} is out of order");
        var prices = Records(EConfigurationInfoType.MENUITEMPRICE).Elements()
            .Where(p => (string?)p.Element("MenuItemDefID") == (string?)definition.Element("MenuItemDefID"))
            .OrderBy(p => (int)p.Element("MenuLvlIndex")!).ToList();
        var price = prices.FirstOrDefault(p => (int)p.Element("MenuLvlIndex")! == item.MiMenuLevel) ?? prices.FirstOrDefault()
            ?? throw new Failure(TransactionServices_ErrorCode.InvalidMenuItemPrice, $"Menu item {item.MiObjectNum} has no price");
        return Amount((string?)price.Element("Price"));
    }

    // A discount of a known definition, as an amount, at most what it applies to; the applied amount is written back.
    decimal Discount(SimphonyPosApi_Discount? discount, decimal limit)
    {
        if (discount == null || discount.DiscObjectNum == 0)
            return 0;
        Find(EConfigurationInfoType.DISCOUNTDEFINITIONS, "ObjectNumber", discount.DiscObjectNum, TransactionServices_ErrorCode.DiscountNotFound, "Discount");
        var amount = Math.Min(Amount(discount.DiscAmountOrPercent), limit);
        discount.DiscAmountOrPercent = Money(amount);
        return amount;
    }

    decimal ServiceCharge(SimphonyPosApi_SvcCharge? charge)
    {
        if (charge == null || charge.SvcChgObjectNum == 0)
            return 0;
        Find(EConfigurationInfoType.SERVICECHARGE, "ObjectNumber", charge.SvcChgObjectNum, TransactionServices_ErrorCode.InvalidArguments, "Service charge");
        return Amount(charge.SvcChgAmountOrPercent);
    }

    // Sub total net of item and subtotal discounts, tax on it, and service charges.
    (decimal SubTotal, decimal Tax, decimal Other) Totals(int orderType, SimphonyPosApi_MenuItem[]? items, SimphonyPosApi_Discount? subtotalDiscount, SimphonyPosApi_SvcCharge? charge)
    {
        Find(EConfigurationInfoType.ORDERTYPE, "OrdTypeIndex", orderType, TransactionServices_ErrorCode.InvalidOrderTypeNumber, "Order type");
        decimal subTotal = 0;
        foreach (var item in items ?? [])
        {
            var line = Price(item.MenuItem) + (item.Condiments ?? []).Sum(Price);
            subTotal += line - Discount(item.MenuItem.ItemDiscount, line);
        }
        subTotal -= Discount(subtotalDiscount, subTotal);
        return (subTotal, Math.Round(subTotal * taxPercent / 100, 2, MidpointRounding.AwayFromZero), ServiceCharge(charge));
    }

    // Applies a tender to what is due; an empty partial amount pays it all.
    decimal Pay(decimal due, SimphonyPosApi_TmedDetailItemEx? tender)
    {
        if (tender == null)
            return due;
        Find(EConfigurationInfoType.TENDERMEDIA, "ObjectNumber", tender.TmedObjectNum, TransactionServices_ErrorCode.TenderTypeNotFound, "Tender media");
        var paid = string.IsNullOrWhiteSpace(tender.TmedPartialPayment) ? due : Amount(tender.TmedPartialPayment);
        return Math.Max(due - paid, 0);
    }

    /// <summary>
    /// The automatic service charge total is always 0.00 in this stub, whereas the real service
    /// reports any automatic service charges it applies to the check.
    /// </summary>
    static SimphonyPosApi_TotalsResponse TotalsResponse(Check check) => new()
    {
        OperationalResult = Result(),
        TotalsSubTotal = Money(check.SubTotal),
        TotalsTaxTotals = Money(check.Tax),
        TotalsOtherTotals = Money(check.Other),
        TotalsAutoSvcChgTotals = Money(0),
        TotalsTotalDue = Money(check.Due),
    };

    public Task<CalculateTransactionTotalsResponse> CalculateTransactionTotalsAsync(CalculateTransactionTotalsRequest request)
    {
        SimphonyPosApi_TotalsResponse totals;
        try
        {
            var (subTotal, tax, other) = Totals(request.orderType, request.ppMenuItems, request.pSubtotalDiscount, request.pSvcCharge);
            totals = TotalsResponse(new Check(null!, subTotal, tax, other, subTotal + tax + other));
        }
        catch (Failure failure)
        {
            totals = new SimphonyPosApi_TotalsResponse { OperationalResult = Result(failure) };
        }
        return Task.FromResult(new CalculateTransactionTotalsResponse(request.ppMenuItems, request.ppComboMeals, request.pSvcCharge, request.pSubtotalDiscount, totals));
    }

    public Task<PostTransactionExResponse> PostTransactionExAsync(PostTransactionExRequest request)
    {
        var guestCheck = request.pGuestCheck ?? new SimphonyPosApi_GuestCheck();
        SimphonyPosApi_TotalsResponse totals;
        try
        {
            var (subTotal, tax, other) = Totals(guestCheck.CheckOrderType, request.ppMenuItems, request.pSubTotalDiscount, request.pServiceChg);
            var due = Pay(subTotal + tax + other, request.pTmedDetail);
            lock (checks)
            {
                guestCheck.CheckNum = guestCheck.CheckSeq = ++lastCheckNum;
                guestCheck.OperationalResult = Result();
                var check = checks[guestCheck.CheckNum] = new Check(guestCheck, subTotal, tax, other, due);
                totals = TotalsResponse(check);
            }
        }
        catch (Failure failure)
        {
            totals = new SimphonyPosApi_TotalsResponse { OperationalResult = Result(failure) };
        }
        return Task.FromResult(new PostTransactionExResponse(guestCheck, request.ppMenuItems, request.ppComboMeals, request.pServiceChg,
            request.pSubTotalDiscount, request.pTmedDetail, totals, [], []));
    }

    public Task<AddToExistingCheckExResponse> AddToExistingCheckExAsync(AddToExistingCheckExRequest request)
    {
        var guestCheck = request.pGuestCheck ?? new SimphonyPosApi_GuestCheck();
        SimphonyPosApi_TotalsResponse totals;
        try
        {
            lock (checks)
            {
                if (!checks.TryGetValue(guestCheck.CheckNum, out var check) || check.GuestCheck.CheckSeq != guestCheck.CheckSeq)
                    throw new Failure(TransactionServices_ErrorCode.CheckNotFound, $"Check {guestCheck.CheckNum}/{guestCheck.CheckSeq} not found");
                var (subTotal, tax, other) = Totals(check.GuestCheck.CheckOrderType, request.ppMenuItems, request.pSubTotalDiscount, request.pServiceChg);
                var due = Pay(check.Due + subTotal + tax + other, request.pTmedDetail);
                check = checks[guestCheck.CheckNum] = check with { SubTotal = check.SubTotal + subTotal, Tax = check.Tax + tax, Other = check.Other + other, Due = due };
                guestCheck = check.GuestCheck;
                totals = TotalsResponse(check);
            }
        }
        catch (Failure failure)
        {
            totals = new SimphonyPosApi_TotalsResponse { OperationalResult = Result(failure) };
        }
        return Task.FromResult(new AddToExistingCheckExResponse(guestCheck, request.ppMenuItems, request.ppComboMeals, request.pServiceChg,
            request.pSubTotalDiscount, request.pTmedDetail, totals, [], []));
    }

    // Operations the connector never calls.
    public Task<SanityCheckResponse> SanityCheckAsync(SanityCheckRequest request) => throw new NotImplementedException();
    /// <summary>
    /// Each of these operations throws in this stub, while the real EGateway service answers them.
    /// </summary>
    public Task<GetConfigurationInfoResponse> GetConfigurationInfoAsync(GetConfigurationInfoRequest request) => throw new NotImplementedException();
    public Task<VoidTransactionResponse> VoidTransactionAsync(VoidTransactionRequest request) => throw new NotImplementedException();
    public Task<CheckPrintJobStatusResponse> CheckPrintJobStatusAsync(CheckPrintJobStatusRequest request) => throw new NotImplementedException();
    public Task<GetPrintedCheckResponse> GetPrintedCheckAsync(GetPrintedCheckRequest request) => throw new NotImplementedException();
    public Task<GetOpenChecksResponse> GetOpenChecksAsync(GetOpenChecksRequest request) => throw new NotImplementedException();
    public Task<GetOpenChecksExResponse> GetOpenChecksExAsync(GetOpenChecksExRequest request) => throw new NotImplementedException();
    public Task<GetOpenChecksByRVCResponse> GetOpenChecksByRVCAsync(GetOpenChecksByRVCRequest request) => throw new NotImplementedException();
    public Task<GetChecksResponse> GetChecksAsync(GetChecksRequest request) => throw new NotImplementedException();
    public Task<GetCheckDetailResponse> GetCheckDetailAsync(GetCheckDetailRequest request) => throw new NotImplementedException();
    public Task<CalculateTransactionTotalsExResponse> CalculateTransactionTotalsExAsync(CalculateTransactionTotalsExRequest request) => throw new NotImplementedException();
    public Task<PostTransactionEx2Response> PostTransactionEx2Async(PostTransactionEx2Request request) => throw new NotImplementedException();
    public Task<AddToExistingCheckEx2Response> AddToExistingCheckEx2Async(AddToExistingCheckEx2Request request) => throw new NotImplementedException();
}

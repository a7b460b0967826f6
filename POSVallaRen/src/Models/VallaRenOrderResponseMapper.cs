/*
 * Turns response records that are already split into fields into element objects. Each static
 * Parse method takes a list of strings and assigns the entries to properties by fixed position.
 * The list order must match the indexes exactly: no names are checked, so a shifted list silently
 * puts values in the wrong properties. A list shorter than the highest index used throws
 * ArgumentOutOfRangeException, and extra trailing entries are ignored. Values are copied as
 * strings, except the order and due times in ParseOrder.
 */
namespace POS.VallaRen.Models;

/// <summary>
/// Stateless: every member is static, so no instance is needed.
/// </summary>
public class VallaRenOrderResponseMapper
{
    /// <summary>
    /// Reads indexes 0 through 59, so the list needs at least 60 entries. OrderTime (index 13) and
    /// DueTime (index 15) are parsed as integers and zero-padded to four digits, so "930" becomes
    /// "0930" and "1445" stays "1445". An empty or null value passes through unchanged. A
    /// non-numeric time makes Convert.ToInt32 throw FormatException, which aborts the whole parse.
    /// </summary>
    public static VallaRenOrderElement ParseOrder(List<string> value)
    {
        return new VallaRenOrderElement
        {
            PatronGUID = value[0],
            Key = value[1],
            TicketGUID = value[2],
            Occasion = value[3],
            Confirm = value[4],
            Dwelling = value[5],
            TaxExempt = value[6],
            TaxPrintFlags = value[7],
            Instructions = value[8],
            LateCode = value[9],
            MapCoords = value[10],
            TimedOrderInd = value[11],
            OrderDate = value[12],
            OrderTime = !String.IsNullOrEmpty(value[13]) ? Convert.ToInt32(value[13]).ToString("D4") : value[13], // HHmm format
            DueDate = value[14],
            DueTime = !String.IsNullOrEmpty(value[15]) ? Convert.ToInt32(value[15]).ToString("D4") : value[15], // HHmm format
            PrevOrderDate = value[16],
            NumItems = value[17],
            Loyalty = value[18],
            OrdSecs = value[19],
            Tax1 = value[20],
            Tax2 = value[21],
            Tax3 = value[22],
            Tax4 = value[23],
            Tax5 = value[24],
            Tax6 = value[25],
            Gtotal = value[26],
            Credit = value[27],
            NoGuests = value[28],
            TableID = value[29],
            CSR = value[30],
            Account = value[31],
            SvcChg = value[32],
            PromoCode = value[33],
            PromoType = value[34],
            PromoValue = value[35],
            PromoInstance = value[36],
            PromoLine = value[37],
            PromoRule = value[38],
            PromoItem = value[39],
            PromoSercode = value[40],
            SPromoCode = value[41],
            SPromoType = value[42],
            SPromoValue = value[43],
            SPromoInstance = value[44],
            SPromoLine = value[45],
            SPromoRule = value[46],
            SPromoItem = value[47],
            SPromoSercode = value[48],
            ItemCoupTotal = value[49],
            ItemSPTotal = value[50],
            SPDcode = value[51],
            SPDiscount = value[52],
            HasCardPmts = value[53],
            UpsellPrompts = value[54],
            LoyaltyTele = value[55],
            LoyaltyEmail = value[56],
            LoyaltyVendorID = value[57],
            ExtendedOcsn = value[58],
            CurbsideTele = value[59]
        };
    }

    /// <summary>
    /// Maps one item record from indexes 0 through 45, so at least 46 entries are needed. Every
    /// value, including Qty and Price, stays an unparsed string.
    /// </summary>
    public static VallaRenOrderItemElement ParseItem(List<string> value)
    {
        return new VallaRenOrderItemElement
        {
            Qty = value[0],
            Half = value[1],
            Class = value[2],
            Size = value[3],
            Type = value[4],
            Topping = value[5],
            Premium = value[6],
            Rule = value[7],
            AddedByUpsell = value[8],
            TaxExempt = value[9],
            MealDealSet = value[10],
            MealDealItmSeq = value[11],
            ItemChgTime = value[12],
            BIdx = value[13],
            Price = value[14],
            NPPrice = value[15],
            Tax1 = value[16],
            Tax2 = value[17],
            Tax3 = value[18],
            Tax4 = value[19],
            Tax5 = value[20],
            Tax6 = value[21],
            CoupCode = value[22],
            CoupType = value[23],
            CoupValue = value[24],
            CoupInstance = value[25],
            CoupLine = value[26],
            CoupRule = value[27],
            CoupItem = value[28],
            CoupSercode = value[29],
            CoupUpChg_A = value[30],
            CoupUpChg_B = value[31],
            OrdLvlPromo = value[32],
            SPromoCode = value[33],
            SPromoType = value[34],
            SPromoValue = value[35],
            SPromoInstance = value[36],
            SPromoLine = value[37],
            SPromoRule = value[38],
            SPromoItem = value[39],
            SPromoSercode = value[40],
            SPromoUpChg_A = value[41],
            SPromoUpChg_B = value[42],
            OrdLvlSPromo = value[43],
            ItemInst = value[44],
            AllowPromo = value[45]
        };
    }

    /// <summary>
    /// Needs three entries, in this order: checksum, time, date.
    /// </summary>
    public static VallaRenOrderDigSignatureElement ParseDigSignature(List<string> value)
    {
        return new VallaRenOrderDigSignatureElement
        {
            Checksum = value[0],
            Time = value[1],
            Date = value[2]
        };
    }

    /// <summary>
    /// Reads status code, error count and status text from indexes 0 to 2; the count is not
    /// converted to a number.
    /// </summary>
    public static VallaRenOrderStatusElement ParseOrderStatus(List<string> value)
    {
        return new VallaRenOrderStatusElement
        {
            StatusCode = value[0],
            QtyErrors = value[1],
            StatusTxt = value[2]
        };
    }
    
    /// <summary>
    /// Reads the error fields from indexes 0 to 4, in this order: source, severity, class, code,
    /// text.
    /// </summary>
    public static VallaRenOrderErrorElement ParseOrderError(List<string> value)
    {
        return new VallaRenOrderErrorElement
        {
            Source = value[0],
            Severity = value[1],
            Class = value[2],
            Errorcode = value[3],
            ErrorText = value[4]
        };
    }

    /// <summary>
    /// Builds the element type from the Pos.VallaRen.Core.Models namespace, not this one, using
    /// indexes 0 through 43. Unlike ParseOrder, the times here are copied without padding.
    /// </summary>
    public static Pos.VallaRen.Core.Models.VallaRenOpenOrderElement ParseOpenOrder(List<string> value)
    {
        return new Pos.VallaRen.Core.Models.VallaRenOpenOrderElement
        {
            TicketGUID = value[0],
            SUSTicketSeq = value[1],
            Instructions = value[2],
            Occasion = value[3],
            OrderTime = value[4],
            OrderWho = value[5],
            DueDate = value[6],
            DueTime = value[7],
            LateEarlyMins = value[8],
            ChangeTime = value[9],
            ChangeWho = value[10],
            CancelTime = value[11],
            CancelWho = value[12],
            CancelType = value[13],
            DispatchTime = value[14],
            DispatchWho = value[15],
            DriverID = value[16],
            CashoutTime = value[17],
            CashoutWho = value[18],
            GrandTotal = value[19],
            CustPhone = value[20],
            CustGUID = value[21],
            CustName = value[22],
            TableId = value[23],
            NumGuests = value[24],
            ServerName = value[25],
            CancelAckReq = value[26],
            OrderType = value[27],
            PostTime = value[28],
            CardPmtInfo = value[29],
            KitchenStatus = value[30],
            ExtrasFlag = value[31],
            AlcoholFlag = value[32],
            NewCustFlag = value[33],
            DelayedPmtFlag = value[34],
            GeoLat = value[35],
            GeoLong = value[36],
            GeoUpdDate = value[37],
            GeoDriveTime = value[38],
            GeoDistance = value[39],
            VehicleColor = value[40],
            VehicleDesc = value[41],
            ExtOccStatus = value[42],
            CurbsideTele = value[43]
        };
    }
}

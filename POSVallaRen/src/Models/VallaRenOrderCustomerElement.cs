/*
 * Holds a customer record and renders it as the CUST element of an order message. Format passes
 * every property to SusMessageElementBuilder in one fixed order, each under its own property name,
 * and prefixes the builder's output with !CUST|. VallaRenUpdateOrder places this text after the
 * order items and before the payments.
 */
using POS.VallaRen.Services;

namespace POS.VallaRen.Models;
/// <summary>
/// Implements ISusMessageElement, whose Format is what VallaRenUpdateOrder calls for the customer
/// part.
/// </summary>
public class VallaRenOrderCustomerElement : ISusMessageElement
{
    /// <summary>
    /// All values are strings, so callers must put numbers, dates and coordinates into their final
    /// text form before Format is called.
    /// </summary>
    public string? PatronGUID { get; set; }
    public string? Title { get; set; }
    public string? Fname { get; set; }
    public string? Lname { get; set; }
    public string? Minitial { get; set; }
    public string? HomePhone { get; set; }
    public string? Addr1 { get; set; }
    public string? Addr2 { get; set; }
    public string? City { get; set; }
    public string? State { get; set; }
    public string? Zip { get; set; }
    public string? Source { get; set; }
    public string? Exempt { get; set; }
    public string? Dwelling { get; set; }
    public string? Occasion { get; set; }
    public string? Fcontact { get; set; }
    public string? Lcontact { get; set; }
    public string? TotVal { get; set; }
    public string? TotPhone { get; set; }
    public string? AcceptChecks { get; set; }
    public string? MktFlg { get; set; }
    public string? Email { get; set; }
    public string? TotContacts { get; set; }
    public string? Coords { get; set; }
    public string? LupdateBy { get; set; }
    public string? Lupdate { get; set; }
    public string? Text { get; set; }
    public string? LODate { get; set; }
    public string? LOTaker { get; set; }
    public string? ContactType { get; set; }
    public string? LTktNumber { get; set; }
    public string? Latitude { get; set; }
    public string? Longitude { get; set; }
    public string? DeliveryUnit { get; set; }
    public string? LangPref { get; set; }
    public string? FutureCredit { get; set; }
    public string? Instructions { get; set; }
    public string? Apartment { get; set; }
    public string? CreditAmt { get; set; }
    public string? VIPExpDate { get; set; }
    public string? TaxIDNumber { get; set; }
    public string? VehicleColor { get; set; }
    public string? VehicleDesc { get; set; }

    /// <summary>
    /// The order of the AddField calls is the order of the fields in the output, so adding or
    /// moving a call changes the message layout. nameof yields the property name itself, so
    /// renaming a property also renames its field in the message.
    /// </summary>
    public string Format()
    {
        var customerElement = new SusMessageElementBuilder()
            .AddField(nameof(PatronGUID), PatronGUID)
            .AddField(nameof(Title), Title)
            .AddField(nameof(Fname), Fname)
            .AddField(nameof(Lname), Lname)
            .AddField(nameof(Minitial), Minitial)
            .AddField(nameof(HomePhone), HomePhone)
            .AddField(nameof(Addr1), Addr1)
            .AddField(nameof(Addr2), Addr2)
            .AddField(nameof(City), City)
            .AddField(nameof(State), State)
            .AddField(nameof(Zip), Zip)
            .AddField(nameof(Source), Source)
            .AddField(nameof(Exempt), Exempt)
            .AddField(nameof(Dwelling), Dwelling)
            .AddField(nameof(Occasion), Occasion)
            .AddField(nameof(Fcontact), Fcontact)
            .AddField(nameof(Lcontact), Lcontact)
            .AddField(nameof(TotVal), TotVal)
            .AddField(nameof(TotPhone), TotPhone)
            .AddField(nameof(AcceptChecks), AcceptChecks)
            .AddField(nameof(MktFlg), MktFlg)
            .AddField(nameof(Email), Email)
            .AddField(nameof(TotContacts), TotContacts)
            .AddField(nameof(Coords), Coords)
            .AddField(nameof(LupdateBy), LupdateBy)
            .AddField(nameof(Lupdate), Lupdate)
            .AddField(nameof(Text), Text)
            .AddField(nameof(LODate), LODate)
            .AddField(nameof(LOTaker), LOTaker)
            .AddField(nameof(ContactType), ContactType)
            .AddField(nameof(LTktNumber), LTktNumber)
            .AddField(nameof(Latitude), Latitude)
            .AddField(nameof(Longitude), Longitude)
            .AddField(nameof(DeliveryUnit), DeliveryUnit)
            .AddField(nameof(LangPref), LangPref)
            .AddField(nameof(FutureCredit), FutureCredit)
            .AddField(nameof(Instructions), Instructions)
            .AddField(nameof(Apartment), Apartment)
            .AddField(nameof(CreditAmt), CreditAmt)
            .AddField(nameof(VIPExpDate), VIPExpDate)
            .AddField(nameof(TaxIDNumber), TaxIDNumber)
            .AddField(nameof(VehicleColor), VehicleColor)
            .AddField(nameof(VehicleDesc), VehicleDesc);


        // The tag and its pipe come before the built fields, and the whole string becomes one
        // element of the UpdateOrder message.
        return "!CUST|" + customerElement.Build();
    }
}

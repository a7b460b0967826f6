/*
 * Tender choices grouped into payment, gratuity and discount lists, each entry an id and a name.
 * All three lists start empty, so a reply missing one of them still iterates as zero options.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class TenderOptionDto
{
    [JsonPropertyName("id")]
    public string? Id { get; set; }
    [JsonPropertyName("name")] 
    public string? Name { get; set; }
}

public class TenderOptionsDto
{
    [JsonPropertyName("paymentTenders")]
    public List<TenderOptionDto> PaymentTenders { get; set; } = new List<TenderOptionDto>();
    [JsonPropertyName("gratuityTenders")]
    public List<TenderOptionDto> GratuityTenders { get; set; } = new List<TenderOptionDto>();
    [JsonPropertyName("discountTenders")]
    public List<TenderOptionDto> DiscountTenders { get; set; } = new List<TenderOptionDto>();
}

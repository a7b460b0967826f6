/*
 * Carries loyalty metadata as a raw JSON string, not a parsed object.
 */
using System.Text.Json;

namespace Eldatec.Pos.Data;
public class OrderLoyaltyInfoDto
{
    public string LoyaltyMetadataJson { get; set; }
}

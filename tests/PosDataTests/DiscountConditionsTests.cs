/*
 * Round-trips a discount whose condition is a Not with no inner condition. It uses the serializer
 * options with which discount snapshots are read.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Eldatec.Pos.Data;

namespace PosDataTests;

public class DiscountConditionsTests
{
    // The options the POS service client reads discount snapshots with.
    static readonly JsonSerializerOptions Options = new() { PropertyNameCaseInsensitive = true, Converters = { new JsonStringEnumConverter() } };

    [Fact]
    public void A_new_Not_condition_round_trips_with_its_empty_placeholder()
    {
        var json = JsonSerializer.Serialize(new PosMenuDiscountDto { Id = "d1", Condition = new DiscountNotConditionDto() }, Options);

        var condition = Assert.IsType<DiscountNotConditionDto>(JsonSerializer.Deserialize<PosMenuDiscountDto>(json, Options)!.Condition);
        // The default inner condition survives the round trip as a placeholder of kind Empty, not
        // as null.
        Assert.Equal(DiscountConditionType.Empty, condition.Not.Kind);
    }
}

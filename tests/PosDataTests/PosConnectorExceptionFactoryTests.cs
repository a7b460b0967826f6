/*
 * Tests the factory that rebuilds connector exceptions from a type name and a string dictionary,
 * including the round trip through GetExceptionData.
 */
using Eldatec.Pos.Data.Exceptions;

namespace PosDataTests;

public class PosConnectorExceptionFactoryTests
{
    [Theory]
    [InlineData(nameof(OrderPosUnknownException), typeof(OrderPosUnknownException))]
    [InlineData(nameof(NotAcceptingOrdersException), typeof(NotAcceptingOrdersException))]
    [InlineData(nameof(InsufficientMenuItemsException), typeof(InsufficientMenuItemsException))]
    [InlineData(nameof(PosUnavailableException), typeof(PosUnavailableException))]
    [InlineData(nameof(ItemSoldOutException), typeof(ItemSoldOutException))]
    [InlineData(nameof(OrderPosPassthroughException), typeof(OrderPosPassthroughException))]
    [InlineData(nameof(PosTransientHttpException), typeof(PosTransientHttpException))]
    [InlineData(nameof(ConnectorTimeoutException), typeof(ConnectorTimeoutException))]
    [InlineData("Unknown", null)]
    public void Type_name_selects_the_exception(string exceptionType, Type? expected)
    {
        // An empty dictionary is enough to build each type, and an unknown name gives null.
        var exception = new Dictionary<string, string>().CreateExceptionFromData(exceptionType);

        Assert.Equal(expected, exception?.GetType());
    }

    [Fact]
    public void Passthrough_message_survives_the_round_trip()
    {
        var data = new OrderPosPassthroughException("POS rejected the order").GetExceptionData();

        Assert.Equal("POS rejected the order", data.CreateExceptionFromData(nameof(OrderPosPassthroughException))!.Message);
        // Without data the passthrough exception gets the default message instead of the original
        // one.
        Assert.Equal("Order POS unknown", new Dictionary<string, string>().CreateExceptionFromData(nameof(OrderPosPassthroughException))!.Message);
    }
}

/*
 * Tests Money: conversion between amounts and minor units by currency, same-currency arithmetic
 * and rounding, and JSON conversion of Money and Currency.
 */
using System.Text.Json;
using Eldatec.Platform.Core.Monetary;

namespace PlatformTests;

public class MoneyTests
{
    [Theory]
    [InlineData(1234, Currency.USD, "12.34")]
    [InlineData(1234, Currency.JPY, "1234")]
    [InlineData(1234, Currency.KWD, "1.234")]
    public void Minor_units_follow_the_currency(int minorUnits, Currency currency, string amount)
    {
        var money = new Money(minorUnits, currency);

        Assert.Equal(decimal.Parse(amount, System.Globalization.CultureInfo.InvariantCulture), money.Amount);
        Assert.Equal(minorUnits, (int)money);
    }

    [Fact]
    public void Arithmetic_keeps_the_currency_and_rejects_a_mismatch()
    {
        var sum = new Money(10.25m, Currency.EUR) + new Money(0.5m, Currency.EUR);

        Assert.Equal(new Money(10.75m, Currency.EUR), sum);
        // The midpoint 2.345 rounds up to 2.35, not to the even 2.34.
        Assert.Equal(2.35m, new Money(2.345m).Round());
        Assert.Throws<ArgumentException>(() => new Money(1m, Currency.EUR) - new Money(1m, Currency.USD));
    }

    [Fact]
    public void Json_reads_currency_by_name_or_number_and_writes_the_name()
    {
        var options = new JsonSerializerOptions { Converters = { new MoneyJsonConverter(), new CurrencyJsonConverter() } };

        // Property names and the currency name are matched regardless of case. The currency can
        // also be given as a number (124, or "840" as text). Writing emits camelCase names and the
        // uppercase currency name. Unknown names throw JsonException.
        Assert.Equal(new Money(3.5m, Currency.GBP), JsonSerializer.Deserialize<Money>("""{"Amount":3.5,"currency":"gbp"}""", options));
        Assert.Equal(new Money(1m, Currency.CAD), JsonSerializer.Deserialize<Money>("""{"amount":1,"currency":124}""", options));
        Assert.Equal(Currency.USD, JsonSerializer.Deserialize<Currency>("\"840\"", options));
        Assert.Equal("""{"amount":2,"currency":"CHF"}""", JsonSerializer.Serialize(new Money(2m, Currency.CHF), options));
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<Money>("""{"amount":1,"currency":"XYZ"}""", options));
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<Currency>("\"ABC\"", options));
    }
}

/*
 * Immutable pairing of a currency code with its name; records compare by value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.Currencies
{
    public record Currency(CurrencyCode Code, string Name);
}

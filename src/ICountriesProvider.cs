/*
 * Contract returning CountryInfo for a country code in a given culture.
 */
using System.Globalization;

namespace Common
{
    public interface ICountriesProvider
    {
        CountryInfo GetCounrtyInfo(string countryCode, CultureInfo culture);
    }
}

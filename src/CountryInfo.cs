/*
 * Information about one country, as an ICountriesProvider returns it for a country code and
 * culture.
 */
namespace Common;

public class CountryInfo
{
}

/*
 * Formats numbers as text scaled by an SI prefix from pico to tera, optionally followed by a unit.
 * Each overload compares the value against powers of a thousand, divides by the matching power and
 * writes the quotient with the prefix. The unit-aware double overload also picks how many decimal
 * places to show from the unit and from the prefix that ExtractMetricPrefix finds for the same
 * value.
 */
using System.Globalization;

namespace Common.Helpers;

public static class NumberExtensions
{
    const double OnePico = 1E-12;
    const double OneNano = 1E-9;
    const double OneMicro = 1E-6;
    const double OneMilli = 1E-3;
    const double One = 1;
    const double OneThousand = 1E3;
    const double OneMillion = 1E6;
    const double OneBillion = 1E9;
    const double OneTrillion = 1E12;
    const string TeraSymbole = "T";
    const string GigaSymbole = "G";
    const string MegaSymbole = "M";
    const string KiloSymbole = "k";
    const string NoPrefix = "";
    const string MilliSymbole = "m";
    const string MicroSymbole = "\u00B5";
    const string NanoSymbole = "n";
    const string PicoSymbole = "p";

    /// <summary>
    /// Compares the signed value, so negatives and any value below 1000 print unscaled in the
    /// current culture with no space or unit; 2500 gives "2.5 k".
    /// </summary>
    public static string ToStringWithMetricSuffix(this double value)
    {
        if (value < OneThousand)
        {
            return value.ToString("G");
        }
        else if (value < OneMillion)
        {
            return (value / OneThousand).ToString("G") + " " + KiloSymbole;
        }
        else if (value < OneBillion)
        {
            return (value / OneMillion).ToString("G") + " " + MegaSymbole;
        }
        else if (value < OneTrillion)
        {
            return (value / OneBillion).ToString("G") + " " + GigaSymbole;
        }
        else
        {
            return (value / OneTrillion).ToString("G") + " " + TeraSymbole;
        }
    }

    /// <summary>
    /// Prefixes are chosen from the absolute value while the sign stays in the quotient, so -0.0025
    /// with unit "A" picks milli, two decimals, and gives "-2.5 mA".
    /// </summary>
    public static string ToStringWithMetricSuffix(this double value, string unit, CultureInfo culture)
    {
        // The digit count becomes optional '#' decimals, e.g. "0.##", so trailing zeros are
        // dropped: 1234.5678 with unit "V" gives "1.23 kV".
        int digits = GetDigitsBasedOn(value, unit);
        string optionalDecimals = new string('#', digits);
        string numberFormat = "0." + optionalDecimals;

        double absoluteValue = Math.Abs(value);

        // Zero matches no prefix range, so it is written as "0" followed by a space and the unit
        // without the decimal format.
        if (absoluteValue == 0)
        {
            return $"{value} {unit}";
        }
        else if (absoluteValue >= OneTrillion)
        {
            return (value / OneTrillion).ToString(numberFormat, culture) + " " + TeraSymbole + unit;
        }
        else if (absoluteValue >= OneBillion)
        {
            return (value / OneBillion).ToString(numberFormat, culture) + " " + GigaSymbole + unit;
        }
        else if (absoluteValue >= OneMillion)
        {
            return (value / OneMillion).ToString(numberFormat, culture) + " " + MegaSymbole + unit;
        }
        else if (absoluteValue >= OneThousand)
        {
            return (value / OneThousand).ToString(numberFormat, culture) + " " + KiloSymbole + unit;
        }
        else if (absoluteValue >= One)
        {
            return value.ToString(numberFormat, culture) + " " + unit;
        }
        else if (absoluteValue >= OneMilli)
        {
            return (value / OneMilli).ToString(numberFormat, culture) + " " + MilliSymbole + unit;
        }
        else if (absoluteValue >= OneMicro)
        {
            return (value / OneMicro).ToString(numberFormat, culture) + " " + MicroSymbole + unit;
        }
        else if (absoluteValue >= OneNano)
        {
            return (value / OneNano).ToString(numberFormat, culture) + " " + NanoSymbole + unit;
        }
        else
        {
            // Everything below a nano ends up here, even far smaller values: 1E-15 with unit "V"
            // becomes 0.001 pico and formats as "0 pV".
            return (value / OnePico).ToString(numberFormat, culture) + " " + PicoSymbole + unit;
        }
    }

    /// <summary>
    /// Negative integers and positive ones from 1 to 999 print unscaled, and larger ones are divided
    /// by the matching power of a thousand and printed in "G" format: 1500 with unit "W" gives
    /// "1.5 kW".
    /// </summary>
    public static string ToStringWithMetricSuffix(this int value, string unit, CultureInfo culture)
    {
        if (value == 0)
        {
            return $"{value} {unit}";
        }
        else if (value < OneThousand)
        {
            return value.ToString("G", culture) + " " + unit;
        }
        else if (value < OneMillion)
        {
            return (value / OneThousand).ToString("G", culture) + " " + KiloSymbole + unit;
        }
        else if (value < OneBillion)
        {
            return (value / OneMillion).ToString("G", culture) + " " + MegaSymbole + unit;
        }
        else if (value < OneTrillion)
        {
            return (value / OneBillion).ToString("G", culture) + " " + GigaSymbole + unit;
        }
        else
        {
            return (value / OneTrillion).ToString("G", culture) + " " + TeraSymbole + unit;
        }
    }

    /// <summary>
    /// Hz and % get one decimal, H gets one with a milli prefix and two otherwise, A gets two with
    /// a milli or micro prefix and three otherwise, Ω always gets three, and W, VA, V and unknown
    /// units get two.
    /// </summary>
    private static int GetDigitsBasedOn(double number, string unit)
    {
        string prefix = number.ExtractMetricPrefix();
        int defaultValueForDigits = 2;
        int oneDigit = 1;
        int twoDigits = 2;
        int threeDigits = 3;
        return unit switch
        {
            "Hz" => oneDigit,
            "%" => oneDigit,
            "A" => prefix == MicroSymbole ? twoDigits : prefix == MilliSymbole ? twoDigits : threeDigits,
            "Ω" => prefix == MilliSymbole ? threeDigits : prefix == MegaSymbole ? threeDigits : threeDigits,
            "H" => prefix == MilliSymbole ? oneDigit : twoDigits,
            "W" => twoDigits,
            "VA" => twoDigits,
            "V" => twoDigits,
            _ => defaultValueForDigits
        };
    }

    /// <summary>
    /// Uses the same thresholds as the unit-aware formatter, so the digit choice matches the prefix
    /// actually printed; any non-zero value below a nano reports pico.
    /// </summary>
    static string ExtractMetricPrefix(this double value)
    {
        if (value == 0)
        {
            return NoPrefix;
        }

        double absoluteValue = Math.Abs(value);

        if (absoluteValue >= OneTrillion)
        {
            return TeraSymbole;
        }
        else if (absoluteValue >= OneBillion)
        {
            return GigaSymbole;
        }
        else if (absoluteValue >= OneMillion)
        {
            return MegaSymbole;
        }
        else if (absoluteValue >= OneThousand)
        {
            return KiloSymbole;
        }
        else if (absoluteValue >= One)
        {
            return NoPrefix;
        }
        else if (absoluteValue >= OneMilli)
        {
            return MilliSymbole;
        }
        else if (absoluteValue >= OneMicro)
        {
            return MicroSymbole;
        }
        else if (absoluteValue >= OneNano)
        {
            return NanoSymbole;
        }
        else
        {
            return PicoSymbole;
        }
    }
}

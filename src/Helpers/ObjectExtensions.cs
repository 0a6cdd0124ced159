/*
 * Extension methods that convert boxed values to common types, mostly through Convert, and wrap a
 * single value in a one-item sequence.
 */
using System.Globalization;

namespace Common.Helpers;

public static class ObjectExtensions
{
    public static int ToInt(this object obj) => Convert.ToInt32(obj);
    public static long ToLong(this object obj) => Convert.ToInt64(obj);
    public static float ToFloat(this object obj) => Convert.ToSingle(obj);
    public static DateTime ToDateTime(this object obj) => Convert.ToDateTime(obj);
    /// <summary>
    /// Parses the value's text with the exact format in the invariant culture.
    /// </summary>
    public static DateTime ToDateTime(this object obj, string format) => DateTime.ParseExact(obj.ToString(), format, CultureInfo.InvariantCulture);
    public static bool ToBoolean(this object obj)
    {
        try
        {
            return Convert.ToBoolean(obj);
        }
        catch (Exception)
        {
            // When Convert.ToBoolean throws, as it does for the string "1", the value is read as a
            // byte: zero gives false and any other byte gives true.
            return Convert.ToBoolean(Convert.ToByte(obj));
        }
    }
    public static IEnumerable<T> ToOneElementEnumerable<T>(this T obj) => Enumerable.Repeat(obj, 1);
}

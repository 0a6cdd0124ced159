/*
 * Shared string constants for separators and whitespace; NewLine is fixed to carriage return plus
 * line feed.
 */
namespace Common;

public static class Chars
{
    public const string Tab = "\t";
    public const string NewLine = "\r\n";
    public const string SemiColon = ";";
    public const string Underscore = "_";
    public const string NonBreakingSpace = "\u00A0";
}

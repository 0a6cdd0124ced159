/*
 * Log levels numbered in declaration order, 0 for None through 5 for Critical.
 */
namespace Common.Logging;
public enum LogLevels
{
    None,
    Trace,
    Debug,
    Information,
    Warning,
    Critical
}

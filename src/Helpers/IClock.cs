/*
 * Supplies the current date and time through a replaceable interface.
 */
namespace Common.Helpers;

public interface IClock
{
    DateTime Now { get; }
}

/*
 * Contract that takes an action and a delay in milliseconds to debounce it.
 */
namespace Common.Helpers;

public interface IDebouncer
{
    void Debounce(Action action, int delayMilliseconds);
}

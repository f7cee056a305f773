/*
 * Declares a parameterless callback delegate that returns an int.
 */
namespace Callbacks
{
    internal delegate int IntCallback();
}

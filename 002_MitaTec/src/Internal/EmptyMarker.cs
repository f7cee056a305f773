/*
 * Namespace holding an empty marker class.
 */
namespace Internal
{
    class EmptyMarker
    {

    }
}

/*
 * Holds an hour and minutes as two plain integers with no range checks.
 */
namespace MitaTec
{
    public class SimpleTime
    {
        public int Hour;
        public int Minutes;
    }
}

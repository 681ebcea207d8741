/*
 * Declares gdMES, an internal class with nothing but an empty constructor.
 */
namespace SLC1_N
{
    internal class gdMES
    {

        public gdMES()
        {
        }
    }
}

/*
 * Holds the two string codes Blue, "0", and Red, "1", as Kplx values.
 */
namespace peldavik.windows.dzfp.Contract.Enums
{
    public class Kplx
    {
        public const string Blue = "0";
        public const string Red = "1";
    }
}

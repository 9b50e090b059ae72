// Replacement of the library's Math: only the constant the program reads.
namespace Microsoft.SmallBasic.Library
{
    public static class Math
    {
        public static Primitive Pi => System.Math.PI;
    }
}

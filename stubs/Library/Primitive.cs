// Replacement of the library's Primitive: a value holding text or a number, written from what the
// program does with it. A value never set is empty, and empty counts as 0 in arithmetic.
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    /// <summary>
    /// Holds only text, so Small Basic's array values, which that library stores and indexes
    /// through this same type, are not supported in this stub.
    /// </summary>
    public struct Primitive
    {
        readonly string text;

        Primitive(string text)
        {
            this.text = text;
        }

        public static implicit operator Primitive(string value) => new Primitive(value);
        public static implicit operator Primitive(int value) => new Primitive(value.ToString(CultureInfo.InvariantCulture));
        public static implicit operator Primitive(double value) => new Primitive(value.ToString(CultureInfo.InvariantCulture));

        bool TryNumber(out double number)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        internal double Number => TryNumber(out var number) ? number : 0;

        public static Primitive operator +(Primitive a, Primitive b)
        {
            if (a.TryNumber(out var x) && b.TryNumber(out var y))
            {
                return x + y;
            }
            return a.ToString() + b.ToString();
        }

        public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;
        public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;
        public static Primitive operator /(Primitive a, Primitive b) => a.Number / b.Number;

        /// <summary>
        /// Numbers compare as numbers, anything else as exact, case-sensitive text.
        /// </summary>
        static int Compare(Primitive a, Primitive b)
        {
            if (a.TryNumber(out var x) && b.TryNumber(out var y))
            {
                return x.CompareTo(y);
            }
            return string.CompareOrdinal(a.ToString(), b.ToString());
        }

        public static bool operator ==(Primitive a, Primitive b) => Compare(a, b) == 0;
        public static bool operator !=(Primitive a, Primitive b) => Compare(a, b) != 0;
        public static bool operator <(Primitive a, Primitive b) => Compare(a, b) < 0;
        public static bool operator >(Primitive a, Primitive b) => Compare(a, b) > 0;
        public static bool operator <=(Primitive a, Primitive b) => Compare(a, b) <= 0;
        public static bool operator >=(Primitive a, Primitive b) => Compare(a, b) >= 0;

        public override bool Equals(object obj) => obj is Primitive other && this == other;
        public override int GetHashCode() => ToString().GetHashCode();
        public override string ToString() => text ?? "";
    }
}

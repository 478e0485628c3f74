/*
 * Number helpers: parsing text to double with the invariant culture, with a fallback that reads
 * commas as decimal points, formatting doubles as text, and comparing doubles within a tolerance.
 * Epsilon is a public static field, 0.001 by default, and changing it changes how
 * LinearInterpolation matches and orders X values.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace RoadBed.FoundationClasses
{
    public static class ValueConverter
    {
        public static double Epsilon;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ValueConverter()
        {
            Epsilon = 0.001;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double StrToFloat(string value)
        {
            double result;

            if (!TryStrToFloat(value, out result))
            {
                // Thrown without a message when neither the text as given nor its comma-to-point
                // variant parses.
                throw new ArgumentException();
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryStrToFloat(string value, out double result)
        {
            // The invariant culture expects a point as the decimal separator; after a failed parse
            // every comma becomes a point, so "1,5" parses as 1.5.
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                value = value.Replace(',', '.');
                return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double? StrToFloatNullable(string value)
        {
            double result;

            // The null check comes first because TryStrToFloat would call Replace on a null string
            // after its first parse fails.
            if (value != null && TryStrToFloat(value, out result))
            {
                return result;
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FloatToStr(double? value)
        {
            if (value != null)
            {
                return FloatToStr(value.Value);
            }

            // A null value formats as the empty string.
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FloatToStr(double? value, int digits)
        {
            if (value != null)
            {
                return FloatToStr(value.Value, digits);
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FloatToStr(this double value)
        {
            // Gives up to twelve decimals with trailing zeros dropped, e.g. 2.5 gives "2.5", and
            // uses the current culture's separator because no culture is passed.
            return string.Format("{0:0.############}", value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FloatToStr(this double value, int digits)
        {
            // Math.Round rounds midpoints to even, so 0.125 at 2 digits becomes 0.12.
            // Fixed-point with the given number of decimals, e.g. 10 at 1 digit gives "10.0" (the composite "{0:0.1}"
            // written here before is no numeric format and came out as "{1:01}").
            return Math.Round(value, digits).ToString("F" + digits, CultureInfo.InvariantCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CompareValue(this double value1, double value2)
        {
            return CompareValue(value1, value2, Epsilon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CompareValue(this double value1, double value2, double eps)
        {
            // Values at most eps apart compare equal: with eps 0.001, 1.0004 against 1.0 gives 0
            // and 1.002 against 1.0 gives 1. This equality is not transitive, since 0 and 0.0008
            // and 0.0008 and 0.0016 are equal, but 0 and 0.0016 are not.
            double d = Math.Abs(value2 - value1);

            if (d > eps)
            {
                return value1 < value2 ? -1 : 1;
            }

            return 0;
        }
    }
}

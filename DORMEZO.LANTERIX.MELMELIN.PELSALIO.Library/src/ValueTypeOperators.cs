using System;
using System.Globalization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library
{
    /// <summary>
    /// Numeric comparisons across boxed number types: a uint 5, an int 5 and a double 5.0 are
    /// equal. Text is read as a number first; text that is no number compares as NotComparable.
    /// </summary>
    public static class ValueTypeOperators
    {
        public enum NumericRelationship
        {
            LessThan,
            EqualTo,
            GreaterThan,
            NotComparable
        }

        public static NumericRelationship Compare(this ValueType value, ValueType other)
        {
            if (value == null || other == null)
            {
                return NumericRelationship.NotComparable;
            }

            int order;
            if (IsFloatingPoint(value) || IsFloatingPoint(other))
            {
                order = Convert.ToDouble(value, CultureInfo.InvariantCulture)
                    .CompareTo(Convert.ToDouble(other, CultureInfo.InvariantCulture));
            }
            else
            {
                order = Convert.ToDecimal(value, CultureInfo.InvariantCulture)
                    .CompareTo(Convert.ToDecimal(other, CultureInfo.InvariantCulture));
            }

            return order < 0 ? NumericRelationship.LessThan
                : order > 0 ? NumericRelationship.GreaterThan
                : NumericRelationship.EqualTo;
        }

        public static NumericRelationship Compare(string value, ValueType other)
        {
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number))
            {
                return Compare(number, other);
            }
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double dNumber))
            {
                return Compare(dNumber, other);
            }
            return NumericRelationship.NotComparable;
        }

        public static bool IsDecimal(this ValueType value)
        {
            return IsFloatingPoint(value) || value is decimal;
        }

        public static bool GreaterThan(this ValueType value, ValueType other) => Compare(value, other) == NumericRelationship.GreaterThan;
        public static bool GreaterThan(string value, ValueType other) => Compare(value, other) == NumericRelationship.GreaterThan;

        public static bool GreaterThanEqualTo(this ValueType value, ValueType other) => IsAtLeast(Compare(value, other));
        public static bool GreaterThanEqualTo(string value, ValueType other) => IsAtLeast(Compare(value, other));

        public static bool LessThan(this ValueType value, ValueType other) => Compare(value, other) == NumericRelationship.LessThan;
        public static bool LessThan(string value, ValueType other) => Compare(value, other) == NumericRelationship.LessThan;

        public static bool LessThanEqualTo(this ValueType value, ValueType other) => IsAtMost(Compare(value, other));
        public static bool LessThanEqualTo(string value, ValueType other) => IsAtMost(Compare(value, other));


        public static bool NotEqualTo(this ValueType value, ValueType other) => Compare(value, other) != NumericRelationship.EqualTo;
        public static bool NotEqualTo(string value, ValueType other) => Compare(value, other) != NumericRelationship.EqualTo;

        private static bool IsAtLeast(NumericRelationship r) => r == NumericRelationship.GreaterThan || r == NumericRelationship.EqualTo;
        private static bool IsAtMost(NumericRelationship r) => r == NumericRelationship.LessThan || r == NumericRelationship.EqualTo;

        private static bool IsFloatingPoint(ValueType value) => value is float || value is double;
    }
}

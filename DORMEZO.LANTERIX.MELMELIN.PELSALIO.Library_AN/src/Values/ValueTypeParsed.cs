/*
 * Holds a raw string together with the value type that HasValueUtil assigns it and, for integer,
 * decimal and hexadecimal types, a double for numeric comparison that stays null for other types
 * or unparsable text.
 */
using System;
using System.Globalization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values {
	public class ValueTypeParsed {
		public string StringValue { get; protected set; }
		public eValueType ValueType { get; protected set; }
		public double? NumericValueToCompare { get; protected set; }

		protected readonly HasValueUtil HasValueUtils = new HasValueUtil();

		public ValueTypeParsed(string value, bool reportHexAsString) {
			StringValue = value;
			ValueType = HasValueUtils.GetValueType(value, reportHexAsString);
			// Runs after ValueType is set, since the switch below reads it.
			SetNumericComparisonValue();
		}

		protected void SetNumericComparisonValue() {
			switch(ValueType) {
				case eValueType.Integer:
				case eValueType.PositiveInteger:
				case eValueType.NonNegativeInteger:
				case eValueType.Decimal:
					double temp;
					// Invariant culture with thousands separators and exponents, so "1,234.5"
					// yields 1234.5 and "1e3" yields 1000.
					if (double.TryParse(StringValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp)) {
						NumericValueToCompare = temp;
					} else NumericValueToCompare = null;
					break;
				case eValueType.Hexadecimal:
					uint uTemp;
					// The parsed uint is widened to double for comparison.
					if (Ascii.AsciiEncodedHexStringToUint(StringValue, out uTemp)) {
						NumericValueToCompare = uTemp;
					} else NumericValueToCompare = null;
					break;
				default:
					NumericValueToCompare = null;
					break;
			}
		}
	}
}

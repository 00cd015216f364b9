using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values
{
	/// <summary>
	/// Reads field values as text from the raw bytes and their declared character encoding, then
	/// parses or measures them.
	/// </summary>
	public class HasValueUtil
	{
		#region Members

		public bool GetValueDouble(IHasValue hasValue, out double doubleValue, bool preserveWhiteSpace = false)
		{
			string sValue = GetValueString(hasValue, preserveWhiteSpace);
			// TryParse uses the invariant culture, so the decimal separator accepted here is the
			// dot regardless of the thread culture.
			return Double.TryParse(sValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out doubleValue);
		}

		public bool GetValueInt(IHasValue hasValue, out int intValue, bool preserveWhiteSpace = false)
		{
			string sValue = GetValueString(hasValue, preserveWhiteSpace);
			return Int32.TryParse(sValue, out intValue);
		}

		public uint GetValueLength(IHasValue hasValue, bool preserveWhiteSpace = false)
		{
			string value = GetValueString(hasValue, preserveWhiteSpace);
			// A null or empty decoded value counts as length zero, so HasValue reports false for
			// both.
			return String.IsNullOrEmpty(value) ? 0 : (uint)value.Length;
		}
		public string GetValueString(IHasValue hasValue, bool allowWhiteSpace = false)
		{
			string value;
			var valueEncoder = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.ValueEncoder();
			valueEncoder.EncodedBytesToString(hasValue.RawBytes, hasValue.SpecifiedCharacterEncoding, out value);

			return value;
		}

		public bool GetValueUint(IHasValue hasValue, out uint uintValue, bool preserveWhiteSpace = false)
		{
			string value = GetValueString(hasValue, preserveWhiteSpace);
			return UInt32.TryParse(value, out uintValue);
		}
		public bool HasLeadingOrTrailingWhiteSpace(IHasValue hasValue)
		{
			// Compares the decoded text with its trimmed form, so any leading or trailing white
			// space makes the two differ.
			string value = GetValueString(hasValue);
			return value != null && value != value.Trim();
		}

		public bool HasValue(IHasValue hasValue)
		{
			return GetValueLength(hasValue) != 0;
		}

		public eValueType GetValueType(IHasValue hasValue, bool reportHexAsString, bool allowWhiteSpace = true)
		{
			return GetValueType(GetValueString(hasValue, allowWhiteSpace), reportHexAsString);
		}

		/// <summary>
		/// The narrowest type the text reads as: an integer by its sign (positive, zero, negative),
		/// then a decimal, then hexadecimal unless hex is to be reported as a string; else String.
		/// </summary>
		public eValueType GetValueType(string value, bool reportHexAsString)
		{
			if (String.IsNullOrEmpty(value))
			{
				return eValueType.String;
			}
			long integer;
			if (Int64.TryParse(value, out integer))
			{
				return integer > 0 ? eValueType.PositiveInteger : integer == 0 ? eValueType.NonNegativeInteger : eValueType.Integer;
			}
			double dbl;
			if (Double.TryParse(value, out dbl))
			{
				return eValueType.Decimal;
			}
			uint hex;
			return !reportHexAsString && Ascii.AsciiEncodedHexStringToUint(value, out hex) ? eValueType.Hexadecimal : eValueType.String;
		}

		/// <summary>
		/// One type that every value of a set fits: any String gives String; hexadecimal fits
		/// only with integers of no sign (their digits are hex digits); otherwise the widest
		/// numeric type (Decimal, then Integer, then NonNegativeInteger, then PositiveInteger).
		/// </summary>
		public eValueType GetValueTypeBestFit(List<eValueType> valueTypes, bool reportHexAsString)
		{
			if (valueTypes == null || !valueTypes.Any() || valueTypes.Contains(eValueType.String))
			{
				return eValueType.String;
			}
			if (valueTypes.Contains(eValueType.Hexadecimal))
			{
				return valueTypes.All(vt => vt == eValueType.Hexadecimal || vt == eValueType.PositiveInteger || vt == eValueType.NonNegativeInteger)
					? eValueType.Hexadecimal
					: eValueType.String;
			}
			foreach (var vt in new[] { eValueType.Decimal, eValueType.Integer, eValueType.NonNegativeInteger })
			{
				if (valueTypes.Contains(vt))
				{
					return vt;
				}
			}
			return eValueType.PositiveInteger;
		}

		public bool ValueContainsNoLeadingZeroNumbers(IHasValue hasValue)
		{
			return new RegExValueTests().TestContainsNoLeadingZeroNumbers(GetValueString(hasValue));
		}
		#endregion
	}
}

using System;

using DORMEZO.PELSALIO.MELMELIN.XML.Schema;
using DORMEZO.PELSALIO.MELMELIN.XML.Validation;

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
			// TryParse uses the current culture, so the decimal separator accepted here follows
			// the thread culture.
			bool result = Double.TryParse(sValue, out doubleValue);

			return result;
		}

		public bool GetValueInt(IHasValue hasValue, out int intValue, bool preserveWhiteSpace = false)
		{
			string sValue = GetValueString(hasValue, preserveWhiteSpace);
			bool result = Int32.TryParse(sValue, out intValue);

			return result;
		}

		public uint GetValueLength(IHasValue hasValue, bool preserveWhiteSpace = false)
		{
			string value = GetValueString(hasValue, preserveWhiteSpace);
			// A null or empty decoded value counts as length zero, so HasValue reports false for
			// both.
			uint length = String.IsNullOrEmpty(value) ? 0 : (uint)value.Length;
			return length;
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
			bool result = UInt32.TryParse(value, out uintValue);

			return result;
		}
		public bool HasLeadingOrTrailingWhiteSpace(IHasValue hasValue)
		{
			// Compares the decoded text with its trimmed form, so any leading or trailing white
			// space makes the two differ.
			bool has = GetValueString(hasValue) != GetValueString(hasValue).Trim();
			return has;
		}

		public bool HasValue(IHasValue hasValue)
		{
			bool has = GetValueLength(hasValue) != 0;
			return has;
		}

		public bool ValueContainsNoLeadingZeroNumbers(IHasValue hasValue)
		{
			bool result = new RegExValueTests().TestContainsNoLeadingZeroNumbers(GetValueString(hasValue));
			return result;
		}
		#endregion
	}
}

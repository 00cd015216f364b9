/*
 * Base for all character types. A subclass supplies Description and a byte test, and a string is
 * checked by converting it to ASCII bytes and running that byte test. Subclasses may override
 * StringIsOfType, as Binary and Unicode do to accept any string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public abstract class CharacterType
    {
        #region Public Properties

        public abstract string Description { get; }

        #endregion

        #region Public Methods

        public abstract Boolean BytesAreOfType(byte[] bytes);

        public virtual Boolean StringIsOfType(String str)
        {
			// Any character above 127 fails at once. A null or empty string skips this test and
			// yields an empty byte array, which the All-based subclasses accept.
			if (!String.IsNullOrEmpty(str) && str.Any(c => c > 127))
			{
				return false;
			}

			List<byte> bytes = GetByteListFromString(str);

            return BytesAreOfType(bytes.ToArray());
        }

        #endregion

		#region Protected Methods

		/// <summary>
		/// Null or empty input gives an empty list. Otherwise each character is turned into its own
		/// one-character string before CodePointValueFromStrings supplies the values.
		/// </summary>
		protected List<byte> GetByteListFromString(String str)
		{
			var returnVals = new List<byte>();

			if (!String.IsNullOrEmpty(str))
			{
				List<string> charString = str.ToList().Select(c => c.ToString(CultureInfo.InvariantCulture)).ToList();

				List<int> valueList = PELSALIO.Library.Ascii.CodePointValueFromStrings(charString);

				foreach (int charValue in valueList.ToList())
				{
					// On the first code point outside 0 to 127 the bytes gathered so far are
					// returned, so the list holds only the prefix before it.
					if ((charValue < 0) || (charValue > 127))
					{
						return returnVals;
					}
					returnVals.Add((byte)charValue);
				}
			}
			return returnVals;
		}

        #endregion
    }
}

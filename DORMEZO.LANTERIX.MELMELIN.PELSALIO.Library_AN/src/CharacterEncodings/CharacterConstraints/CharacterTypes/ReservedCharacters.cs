/*
 * Detects reserved control bytes instead of validating content: the test is true when a byte array
 * holds at least one byte that passes IsFsGsRsUs or IsStxEtx.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes
{
    public class ReservedCharacters : CharacterType
    {
        #region Public Fields

        /// <summary>
        /// Lists the six values that Description names.
        /// </summary>
        public List<int> ReservedUnicodePoints = new List<int> { 0x02, 0x03, 0x1C, 0x1D, 0x1E, 0x1F };

        #endregion

        #region Public Properties

        public override string Description
        {
            get
            {
                return "Reserved ASCII characters: 0x02, 0x03, 0x1C, 0x1D, 0x1E, 0x1F";
            }
        }

        #endregion

        #region Public Methods

        public override Boolean BytesAreOfType(byte[] bytes)
        {
            // Uses Any, not All, so an empty array gives false and a single reserved byte among
            // many gives true. The inherited StringIsOfType applies this same test to strings.
            return (bytes.ToList().Any(PELSALIO.Library.Ascii.IsFsGsRsUs) || bytes.ToList().Any(PELSALIO.Library.Ascii.IsStxEtx));
        }

        #endregion
    }
}

/*
 * Unlike the other types, this one reports whether reserved bytes are present, not whether all
 * bytes conform.
 */
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes
{
    public class ReservedCharacters : CharacterType
    {
        #region Fields
        public List<int> ReservedUnicodePoints = new List<int>{2, 3, 28, 29, 30, 31};
        #endregion

        #region Properties
        public override string Description
        {
            get { return "PELSALIO SP 500-290 Reserved Characters, including characters marked as Reserved in Table 93"; }
        }
        #endregion

        #region Methods
        public override bool BytesAreOfType(byte[] bytes)
        {
            // True when any byte passes either library test, so a single such byte is enough. An
            // empty array gives false.
            return bytes.Any(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsFsGsRsUs) || bytes.Any(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Ascii.IsStxEtx);
        }
        #endregion
    }
}

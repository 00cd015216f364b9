/*
 * Defines a one-byte representation field marked Dependant, with no checks beyond those of the
 * base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Representation
{
    public class FingerQuality : Binary.Classes.Field
    {
        #region Constructor
        public FingerQuality()
        {
            FieldName = "Finger Quality";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Dependant;
        }

        /// <summary>
        /// The default constructor runs first, so the one-byte length is set before Parse reads at
        /// index.
        /// </summary>
        public FingerQuality(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion
    }
}

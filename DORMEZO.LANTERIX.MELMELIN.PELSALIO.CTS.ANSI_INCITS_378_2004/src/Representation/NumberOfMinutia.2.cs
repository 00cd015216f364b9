/*
 * Defines the one-byte count field whose NumericValue tells the representation's Parse how many
 * minutia groups to read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Representation
{
    public class NumberofMinutia : Binary.Classes.Field
    {
        #region Constructor
        public NumberofMinutia()
        {
            FieldName = "Number of Minutia";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Dependant;
        }

        /// <summary>
        /// Its own checks come from the base class; the representation later compares it with the
        /// number of X fields.
        /// </summary>
        public NumberofMinutia(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion
    }
}

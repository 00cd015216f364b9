/*
 * Defines the two-byte field that starts each minutia group. The representation counts these
 * fields to count minutiae, and pairs them with Y fields for the uniqueness check.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Representation
{
    public class MinutiaTypeandXLocation : Binary.Classes.Field
    {
        #region Constructor
        public MinutiaTypeandXLocation()
        {
            FieldName = "Minutia Type and X Location";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Dependant;
        }

        /// <summary>
        /// The name and two-byte length are set before the data is parsed.
        /// </summary>
        public MinutiaTypeandXLocation(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion
    }
}

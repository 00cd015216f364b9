/*
 * Defines the two-byte Y location field of a minutia group. The representation pairs it by
 * position with the X field to find repeated points.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Representation
{
    public class MinutiaYLocation : Binary.Classes.Field
    {
        #region Constructor
        public MinutiaYLocation()
        {
            FieldName = "Minutia Y Location";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Dependant;
        }

        /// <summary>
        /// The name and two-byte length are set before the data is parsed.
        /// </summary>
        public MinutiaYLocation(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion
    }
}

/*
 * Defines a two-byte header field marked Dependant, with no checks beyond those the base class
 * provides.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class CaptureEquipmentComplianceandIdentifier : Binary.Classes.Field
    {
        #region Constructor
        public CaptureEquipmentComplianceandIdentifier()
        {
            FieldName = "Capture Equipment Compliance and Identifier";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Dependant;
        }

        /// <summary>
        /// The default constructor runs first, so the two-byte length and the special type are set
        /// before Parse reads the bytes at index.
        /// </summary>
        public CaptureEquipmentComplianceandIdentifier(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion
    }
}

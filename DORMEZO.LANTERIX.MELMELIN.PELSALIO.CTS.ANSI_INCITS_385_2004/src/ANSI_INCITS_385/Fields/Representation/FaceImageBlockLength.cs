/*
 * Defines the four-byte field that opens each face image block. It is tagged REPRESENTATIONLENGTH,
 * carries a warning-level check that its value is at least 32, and has a template value that meets
 * that bound.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class FaceImageBlockLength : Field
    {
        #region Constructors and Finalizer

        public FaceImageBlockLength()
        {
            FieldName = "Face Image Block Length";
            MinLength = 4;
            MaxLength = 4;
            SpecialType = Binary.Enumerations.eSpecial.REPRESENTATIONLENGTH;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the name, the fixed four-byte length and the
        /// special type are set before Parse reads the bytes.
        /// </summary>
        public FaceImageBlockLength(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }     

        #endregion

        #region Instance Methods

        public override void Test()
        {
            base.Test();

            // When OverrideData is set, the value check is skipped and only the base checks'
            // results remain.
            if(OverrideData != null)
                return;

            Results.Add(Value());
        }
           
        public Result Value()
        {
            string assertion = ANSI_INCITS_385.GetBaseFormatAssertion("5.5.1");
            // Failing this check yields a WARN-level result, not an ERROR.
            return AssertTest.GreaterThanEqual(eLevel.WARN, assertion, Data, 32u, true);
        }

        public override void GetTemplate()
        {            
            // Read most-significant byte first, these bytes give 32, exactly the lower bound that
            // Value checks.
            Data = new byte[] { 0x00, 0x00, 0x00, 0x20 };
        }

        #endregion
    }
}

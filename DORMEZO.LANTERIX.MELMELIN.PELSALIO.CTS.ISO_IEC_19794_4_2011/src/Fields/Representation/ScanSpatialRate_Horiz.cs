using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// Two-byte horizontal scan sampling rate, counted in pixels per scale unit.
    /// </summary>
    public class ScanSpatialRate_Horiz : Field
    {
        #region Scan Spatial Sampling Rate (horizontal)
        /*
         * Sequence: 48
         * Names: Scan Spatial Sampling Rate (horizontal)
         * Contents: The spacial digital ppi scan sampling resolution, in the horizontal direction.
         * Content units:
         *  Relative importance:
         * Aspects of conformance/interoperability tested: Image
         *
         **/
        #endregion

        public ScanSpatialRate_Horiz()
        {
            FieldName = "Scan Spatial Sampling Rate (horizontal)";
            MinLength = 2;
            MaxLength = 2;
            
            SpecialType = eSpecial.None;
        }

        public ScanSpatialRate_Horiz(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                // Singular only for a value of exactly 1.
                string plural = NumericValue == 1 ? string.Empty : "s";
                return $"{NumericValue} Horizontal pixel{plural} per scale unit.";
            }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        public override XElement ToXElement()
        {
            // The XML element holds the number itself, not the readable text.
            return Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "ScannerXSpatialSamplingRate",
                                           Xml_Namespace.FingerImageRecord.Uri, NumericValue);
        }

        /// <summary>
        /// Static and independent of the data: this always records an opaque (passing) result, so the rate
        /// is never range-checked.
        /// </summary>
        static Result Value()
        {
            return AssertTest.Opaque(eLevel.L1, "Value", string.Empty);
        }
    }
}

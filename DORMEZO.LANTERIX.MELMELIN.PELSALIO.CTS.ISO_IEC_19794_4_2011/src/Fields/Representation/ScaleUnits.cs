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
    /// One-byte code for the unit used by the spatial sampling rates.
    /// </summary>
    public class ScaleUnits : Field
    {
        #region Scale Units
        /*
         * Sequence: 47
         * Name: Scale Units
         * Contents: This shall be set to specify the units the ppi are being reported in.
         * 
         * 0X00 is cited as “no scale” below, but the effect of setting a value to 0 prevents reporting ppi.
         * Content units:
         *  Relative importance:
         * Aspects of conformance/interoperability tested: Image
         * 
         * Table 36 — Ridge Density units
         * Values Description
         * 0X00 To be removed No scale.
         * 0X01 Pixels per inch.
         * 0X02 Pixels per centimetre.
         * 
         *
         **/
        #endregion

        public ScaleUnits() 
        {
            FieldName = "Scale Units";
            MinLength = 1;
            MaxLength = 1;

            SpecialType = eSpecial.None;
        }

        public ScaleUnits(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            get
            {
                string result;
                switch (NumericValue)
                {
                    case 0x01:
                        result = "Pixels Per Inch.";
                        break;

                    case 0x02:
                        result = "Pixels Per Centimeter.";
                        break;

                    // Any code other than 1 or 2, including 0, gives an empty description.
                    default:
                        result = string.Empty;
                        break;
                }
                return result;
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
            return Xml_Writer.MakeElement(Xml_Namespace.FingerImageRecord.Prefix, "SamplingUnits",
                                           Xml_Namespace.FingerImageRecord.Uri, MapNumericToString(NumericValue));
        }

        static string MapNumericToString(uint value)
        {
            // Only 0x01 maps to "Inch". Every other value, including 0 and out-of-range codes, is
            // written as "Cm".
            return value == 0x01 ? "Inch" : "Cm";
        }

        Result Value()
        {
            string assertion = ISO_IEC_19794_4.GetFormattedAssertion("15") + ": " +
                               TestType.WithinRange;

            // 0x00 is NOT a valid value.
            return AssertTest.InclusiveRange(eLevel.L1, assertion, Data, 0x01, 0x02, true);
        }
    }
}

/*
 * A two-byte horizontal line length, the only field here marked Numeric rather than Quality. Its
 * test accepts every value with an opaque result, and XML output writes the raw number as a Width
 * element.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.Fields.Representation
{
    public class HorizontalLineLength : Field
    {
        #region Constructors

        public HorizontalLineLength()
        {
            FieldName = @"Horizontal Line Length";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Numeric;
        }

        public HorizontalLineLength(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        #endregion

        public override void Test()
        {
            base.Test();
            // With OverrideData set, only the base checks run.
            if (OverrideData != null)
                return;
            Results.Add(Value());
        }

        private Result Value()
        {
            // The result id is the plain text "Value" rather than a formatted assertion number.
            return AssertTest.Opaque(eLevel.BiometricConformance, "Value");
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            // The number is written unchanged, with no mapping to a name.
            return Xml_Writer.MakeElement(doc, XmlDefinitions.FingerImageRecord.Prefix,
                "Width",
                XmlDefinitions.FingerImageRecord.Uri,
                NumericValue);
        }
    }
}

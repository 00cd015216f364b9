/*
 * Validates one numeric quality value. The constructor binds the element to a numeric constraint
 * of 1 to 3 characters, and TestValue accepts only numbers in 1–5 or 254–255. The static Info is
 * the key that the parent quality field matches child names against.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type14.FingerImpressionImage.FingerprintImagePELSALIOQuality
{
    public class Type14_PELSALIOQualityMeasure : ValueElement
    {
        public Type14_PELSALIOQualityMeasure()
        {
        }

        /// <summary>
        /// The character constraint limits length and character type. Three digits still allow
        /// values up to 999, so only the range check in TestValue rejects 6–253 and 256–999.
        /// </summary>
        public Type14_PELSALIOQualityMeasure(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 3, new Numeric()))
        {
            FieldNumber = 22;
            Mnemonic = "IQS";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var name = TestNameFormat("Value");
            // Both ranges are read as inclusive. For example, 3 and 255 pass, while 0, 100 and 256
            // give an L1 failure.
            var ranges = new List<ValueRange>
                         {
                             new ValueRange(1, 5),
                             new ValueRange(254, 255)
                         };

            var actual = GetValueString(false);
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, name, actual, ranges);
        }

        public static readonly Xml_Information Info = new Xml_Information("PELSALIOQualityMeasure", Xml_Namespace.Biom);
    }
}

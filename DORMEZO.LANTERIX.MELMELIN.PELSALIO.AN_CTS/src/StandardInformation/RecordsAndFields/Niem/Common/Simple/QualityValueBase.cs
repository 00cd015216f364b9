/*
 * Describes a quality score field limited to 1 to 3 numeric characters. Its value must fall in one
 * of two inclusive ranges, 0 to 100 or 254 to 255. The caller supplies the field number. TestValue
 * builds the range list on each call and hands it, with the value string, to the shared
 * multi-range assertion at level L1.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    public class QualityValueBase : ValueElement
    {
        public QualityValueBase() { }

        public QualityValueBase(XElement root, uint recType, uint fldNum)
            : base(
                root,
                recType,
                new CharacterConstraints(1, 3, new Numeric())
                )
        {
            FieldNumber = fldNum;
            Mnemonic = "QVU";
        }

        public static readonly Xml_Information Info
            = new Xml_Information(
                "QualityValue",
                Xml_Namespace.Biom
                );

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            var name = TestNameFormat("Value");

            // Values between the two ranges fail: "150" fits three digits but lies in neither
            // range, while "100" and "255" pass.
            List<ValueRange> ranges = new List<ValueRange>()
            {
                new ValueRange(0, 100),
                new ValueRange(254, 255)
            };

            var value = GetValueString();

            return AssertTest.MemberOfMultipleRanges(eLevel.L1, name, value, ranges);
        }
    }
}

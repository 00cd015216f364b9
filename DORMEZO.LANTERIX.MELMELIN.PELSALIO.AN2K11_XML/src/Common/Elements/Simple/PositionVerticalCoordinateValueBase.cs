/*
 * Holds a vertical position value ("VPO") whose field number is supplied by the caller. The base
 * is given constraints of 1 to 5 numeric characters, and TestValue then checks that the value lies
 * in the inclusive range 0 to 99999 at level L1. Five digits can reach at most 99999, so the range
 * test mostly rejects non-numeric text. For example, "00420" passes both checks.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    using System.Xml;

    using AN2K11_XML.Classes.Elements;
    using Library.Classes;
    using Library.Enumerations;
    using Xml_Information = XML.Classes.Xml_Information;

    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

    public class PositionVerticalCoordinateValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "PositionVerticalCoordinateValue",
           Xml_Namespace.Biom);

        public PositionVerticalCoordinateValueBase() { }

        public PositionVerticalCoordinateValueBase(XmlNode root, uint recType, uint fldNum) : base(
            root, recType,
            new CharacterConstraints(1, 5, new Numeric()))
        {
            // CommonCardinalities
            FieldNumber = fldNum;
            Mnemonic = "VPO";
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);
            // AllowWhiteSpace is passed through so that GetValueString applies this element's own
            // whitespace setting before the range test.
            var value = GetValueString(AllowWhiteSpace);

            return Library.AssertTest.InclusiveRange(
                eLevel.L1, testName,
                value,
                0u, 99999);
        }
    }
}

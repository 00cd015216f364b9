/*
 * Represents a feature point's horizontal coordinate as a Biom value element of 1 to 5 digits. Its
 * numeric value must lie between 1 and 99999 inclusive. The only node-taking constructor requires
 * the field number, so the owning record decides where the element belongs, and no cardinality is
 * set here.
 */
using System;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class FeaturePointHorizontalCoordinateValueBase : ValueElement
    {
        public static readonly Xml_Information Info =
            new Xml_Information("FeaturePointHorizontalCoordinateValue", Xml_Namespace.Biom);

        public FeaturePointHorizontalCoordinateValueBase()
        {
        }

        public FeaturePointHorizontalCoordinateValueBase(XmlNode root, uint recType, uint fldNum) : base(root, recType,
            new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "HCX";
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            String test = TestNameFormat(ValueTitle);
            String value = GetValueString(AllowWhiteSpace);
            // Both bounds are inclusive, so 99999, the largest five-digit number, passes and 0
            // fails.
            return AssertTest.InclusiveRange(eLevel.L1, test, value, 1u, 99999);
        }
    }
}

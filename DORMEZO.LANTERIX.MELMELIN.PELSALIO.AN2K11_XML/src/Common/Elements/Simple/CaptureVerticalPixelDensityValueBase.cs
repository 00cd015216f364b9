/*
 * Represents the optional capture vertical pixel density value as a Biom value element limited to
 * 1 to 5 numeric characters. The two node-taking constructors differ only in the field number: one
 * fixes it at 17, the other takes it from the caller. TestValue adds a numeric range check on top
 * of the inherited character tests.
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
    public class CaptureVerticalPixelDensityValueBase : ValueElement
    {
        public static readonly Xml_Information Info =
            new Xml_Information("CaptureVerticalPixelDensityValue", Xml_Namespace.Biom);

        public CaptureVerticalPixelDensityValueBase()
        {
        }

        public CaptureVerticalPixelDensityValueBase(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = 17;
            Mnemonic = "SVPS";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Same setup as the two-argument constructor, except that the field number comes from
        /// fldNum instead of the fixed 17.
        /// </summary>
        public CaptureVerticalPixelDensityValueBase(XmlNode root, uint recType, uint fldNum) : base(root, recType,
            new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "SVPS";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            String test = TestNameFormat(ValueTitle);
            String value = GetValueString(AllowWhiteSpace);
            // Both bounds are inclusive, so a value of 0 fails this test while 1 and 300 pass.
            return AssertTest.InclusiveRange(eLevel.L1, test, value, 1u, 999999);
        }
    }
}

/*
 * Models an image vertical pixel density value, by default field 10 with mnemonic TVPS, held as 1
 * to 5 numeric characters. A second constructor takes the field number and mnemonic, so the same
 * constraint and range test can serve under other fields. TestValue reads the value string,
 * honoring AllowWhiteSpace, and asserts that it lies from 1 to 99999 inclusive.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class ImageVerticalPixelDensityValueBase : ValueElement
    {
        public ImageVerticalPixelDensityValueBase() { }

        public ImageVerticalPixelDensityValueBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = 10;
            Mnemonic = "TVPS";
        }

        /// <summary>
        /// Uses the same 1 to 5 numeric-character constraint as the default constructor; only
        /// FieldNumber and Mnemonic come from the caller.
        /// </summary>
        public ImageVerticalPixelDensityValueBase(XmlNode root, uint recType, uint fldNum,
                                                  string mnem)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = mnem;
        }

        public static readonly Xml_Information Info = new Xml_Information("ImageVerticalPixelDensityValue",
                                                                          Xml_Namespace.Biom);

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);

            var s = GetValueString(AllowWhiteSpace);

            // Five digits already cap the value at 99999, so the range mainly rejects zero: "300"
            // passes, and a value of zero fails.
            return AssertTest.InclusiveRange(eLevel.L1, testName, s, 1u, 99999);
        }
    }
}

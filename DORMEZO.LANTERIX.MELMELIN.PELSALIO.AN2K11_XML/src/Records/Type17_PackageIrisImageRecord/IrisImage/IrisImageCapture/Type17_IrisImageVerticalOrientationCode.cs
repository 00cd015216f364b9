/*
 * Holds one numeric value element, read from an XML node, and checks that value. The XML
 * constructor hands the base class a 1-to-2-digit numeric character constraint, then sets field
 * number 16 and mnemonic "IVO". TestValue reads the value as a string and asserts it lies in the
 * range 0 to 2.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage.IrisImageCapture
{
    public class Type17_IrisImageVerticalOrientationCode : ValueElement
    {
        /// <summary>
        /// A static name-and-namespace pair, shared by every instance of this element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "IrisImageVerticalOrientationCode",
            Xml_Namespace.Biom);

        /// <summary>
        /// This constructor leaves FieldNumber and Mnemonic unset, unlike the XmlNode overload.
        /// </summary>
        public Type17_IrisImageVerticalOrientationCode()
        {
        }

        /// <summary>
        /// Values are 1 to 2 numeric characters; the range check below narrows the value further.
        /// </summary>
        public Type17_IrisImageVerticalOrientationCode(XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // The base constructor runs before this body, so these values are not yet set while it
            // runs.
            FieldNumber = 16;
            Mnemonic = "IVO";
        }

        /// <summary>
        /// Adds nothing beyond the base test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle, null);
            string lStrValue = GetValueString(AllowWhiteSpace);
            // Valid codes are 0, 1 and 2 inclusive; for example 3 fails and is reported at INFO
            // level.
            return AssertTest.InclusiveRange(eLevel.L1, testName, lStrValue, 0u, 2);
        }
    }
}

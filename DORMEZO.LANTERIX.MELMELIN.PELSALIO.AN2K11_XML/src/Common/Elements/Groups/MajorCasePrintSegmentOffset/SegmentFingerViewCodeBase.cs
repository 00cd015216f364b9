/*
 * Defines the value element for segment finger view codes, read from an XML node as field 15 with
 * mnemonic "FVC". The XML constructor gives the base class a 2-to-3 character alphanumeric
 * constraint, and TestValue then requires one of six fixed codes at level L1. Test adds nothing
 * beyond the base class.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MajorCasePrintSegmentOffset
{
    public class SegmentFingerViewCodeBase : ValueElement
    {
        /// <summary>
        /// This constructor sets neither FieldNumber nor Mnemonic.
        /// </summary>
        public SegmentFingerViewCodeBase() { }

        /// <summary>
        /// A length of 2 to 3 characters covers "NA" as well as the three-letter codes.
        /// </summary>
        public SegmentFingerViewCodeBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(2, 3, new Alphanumeric()))
        {
            FieldNumber = 15;
            Mnemonic = "FVC";
        }

        public static readonly Xml_Information Info = new Xml_Information("SegmentFingerViewCode", Xml_Namespace.Biom);

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);

            // Only these six codes are accepted. Matching is on the exact string as returned by
            // GetValueString.
            string[] values = {"FV1", "FV2", "FV3", "FV4", "TIP", "NA"};
            // Any whitespace left in the string makes the exact match fail, so "NA " is not "NA".
            string s = GetValueString(AllowWhiteSpace);

            // A value such as "FV5" meets the length and character constraint but still fails this
            // membership test.
            return AssertTest.MemberOf(eLevel.L1, testName, s, values);
        }
    }
}

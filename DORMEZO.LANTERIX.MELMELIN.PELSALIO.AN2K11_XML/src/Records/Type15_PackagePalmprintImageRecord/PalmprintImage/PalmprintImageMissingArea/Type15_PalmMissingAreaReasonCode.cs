/*
 * Holds one PalmMissingAreaReasonCode (field 18, mnemonic ABC). It checks that the value is
 * exactly two letters and is one of a fixed list of codes.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type15_PackagePalmprintImageRecord.PalmprintImage.PalmprintImageMissingArea
{
    public class Type15_PalmMissingAreaReasonCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
            "PalmMissingAreaReasonCode",
            Xml_Namespace.Biom
            );

        #region Constructors

        public Type15_PalmMissingAreaReasonCode(){}
        /// <summary>
        /// The base gets an exact-length rule of two alphabetic characters. Both codes in TestValue
        /// fit it, so any code added there must also be two letters.
        /// </summary>
        public Type15_PalmMissingAreaReasonCode(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(2, 2, new Alphabetic()))
        {
            FieldNumber = 18;
            Mnemonic = "ABC";
        }

        #endregion

        #region Test

        public override void Test()
        {
            base.Test();
        }
        #region TestValue
        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);
            // Only these two strings pass. For example, "XY" meets the length rule but fails
            // MemberOf at level L1.
            var legalValues = new[] { "XX", "UP" };

            // The text is read with the element's AllowWhiteSpace setting, then compared with the
            // list.
            var value = GetValueString(AllowWhiteSpace);
            return AssertTest.MemberOf(eLevel.L1, testName, value, legalValues);
        }

        #endregion

        #endregion
    }
}

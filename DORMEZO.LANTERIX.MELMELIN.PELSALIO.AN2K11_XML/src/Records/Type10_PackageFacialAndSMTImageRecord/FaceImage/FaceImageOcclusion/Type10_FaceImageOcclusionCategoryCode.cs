/*
 * Holds an occlusion category as a single-letter code. The main constructor restricts the text to
 * exactly one alphabetic character and tags it as field 45 with the OCT mnemonic. TestValue then
 * requires that letter to be one of five fixed codes. Both checks are needed, because the
 * character rule alone would accept any letter.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageOcclusion
{
    /// <summary>
    /// Describes the code value for the type of occlusion present in the image.
    /// </summary>
    public class Type10_FaceImageOcclusionCategoryCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageOcclusionCategoryCode", Xml_Namespace.Biom);

        public Type10_FaceImageOcclusionCategoryCode()
        {
        }
        /// <summary>
        /// No cardinality is set here, so the base class defaults apply.
        /// </summary>
        public Type10_FaceImageOcclusionCategoryCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            FieldNumber = 45;
            Mnemonic = An2K11Tags.FieldMnem.OCT;
        }

        public override void Test()
        {
            base.Test();
        }

        #region Validation

        protected override Result TestValue()
        {
            string testTitle = TestNameFormat(ValueTitle, null);
            // The value is read with the element's own whitespace setting before the membership
            // check.
            var valueToTest = GetValueString(AllowWhiteSpace);
            // The allowed set is H, S, C, R and O. For example, "S" passes, while "X" meets the
            // one-letter rule but fails this check.
            return AssertTest.MemberOf(eLevel.L1, testTitle, valueToTest, new[] { "H", "S", "C", "R", "O" });
        }

        #endregion Validation
    }
}

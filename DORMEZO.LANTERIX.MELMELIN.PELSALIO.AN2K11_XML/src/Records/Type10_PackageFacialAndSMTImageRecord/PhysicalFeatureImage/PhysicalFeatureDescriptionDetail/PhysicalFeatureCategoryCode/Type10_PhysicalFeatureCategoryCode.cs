/*
 * Wraps the physical feature category value of a Type 10 record, read from an XML node, as field
 * 42 with mnemonic SMI. The constructor hands the base a character constraint built from 3, 8 and
 * alphabetic characters. TestValue then checks the value against seven fixed category words and
 * reports the outcome at level L1.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
    using System.Xml;

    /// <summary>
    /// Defines the general category of the feature.
    /// </summary>
    public class Type10_PhysicalFeatureCategoryCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureCategoryCode", Xml_Namespace.Biom);

        /// <summary>
        /// The parameterless constructor leaves FieldNumber and Mnemonic unset; only the XmlNode
        /// constructor assigns them.
        /// </summary>
        public Type10_PhysicalFeatureCategoryCode() { }

        public Type10_PhysicalFeatureCategoryCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 8, new Alphabetic()))
        {
            FieldNumber = 42;
            Mnemonic = "SMI";
        }

        public override void Test()
        {
            base.Test();
        }

        #region Tests
        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle, An2K11_Xml.Niem);
            // The shortest word, CUT, has three letters and the longest, PIERCING and CHEMICAL,
            // have eight, matching the 3 and 8 passed to CharacterConstraints in the constructor.
            var testSet = new[] { "SCAR", "PIERCING", "TATTOO", "CHEMICAL", "BRANDED", "CUT", "MARK" };

            string value = GetValueString(AllowWhiteSpace);
            return AssertTest.MemberOf(eLevel.L1, testName, value, testSet);
        }
        #endregion
    }
}

/*
 * Describes one XML value element holding a numeric code for the context in which facial feature
 * points were extracted. The constructor attaches character constraints and field metadata, and
 * TestValue checks the stored value against a range at level L1.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageFeaturePointTierCode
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
    /// A numeric value indicating the context in which a set of facial feature 
    /// points were extracted
    /// 
    /// Numeric field
    /// </summary>
    public class Type10_FaceImageFeaturePointTierNumeric : ValueElement
    {
        /// <summary>
        /// Static, so every instance shares one element name and namespace pair.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FaceImageFeaturePointTierNumeric", Xml_Namespace.Biom);


        /// <summary>
        /// This constructor leaves FieldNumber, Mnemonic and cardinality unassigned, because only
        /// the XmlNode constructor sets them.
        /// </summary>
        public Type10_FaceImageFeaturePointTierNumeric() { }

        /// <summary>
        /// The constraints pass 3, 3 and Numeric, which fits the three-digit range checked in
        /// TestValue.
        /// </summary>
        public Type10_FaceImageFeaturePointTierNumeric(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 3, new Numeric()))
        {
            FieldNumber = 31;
            Mnemonic = "TMC";
            // Cardinality 0 to 1 makes the field optional and allows it at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        #region Tests
        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle, An2K11_Xml.Niem);
            // Whether whitespace is tolerated depends on AllowWhiteSpace.
            string value = GetValueString(AllowWhiteSpace);
            // Inclusive range 100 to 999: 100 and 999 pass, and a value such as 050 fails even
            // though it has three digits.
            return AssertTest.InclusiveRange(eLevel.L1, testName, value, 100u, 999);
        }

        #endregion
    }
}

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageFeaturePointTierCode
{
    /// <summary>
    /// The class used for storing a node contained by PELSALIO-ANIB_EFS_Biometric_XML.
    /// Face Image Feature Point Tier Code
    /// Type-10 Package Facial And SMT Image Record.Face Image.Face Image Feature Point Tier Code is a ValueElement.
    /// Type-10 Package Facial And SMT Image Record.Face Image.Face Image Feature Point Tier Code is an Optional element of
    /// Type-10 Package Facial And SMT Image Record.Face Image.
    /// Cardinality: [0,1].
    /// </summary>
    public class Type10_FaceImageFeaturePointTierCode : ValueElement
    {
        #region Variables

        /// <summary>
        /// The Xml_Information Elements that apply to this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FaceImageFeaturePointTierCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// The construction that is used by the parser.
        /// </summary>
        public Type10_FaceImageFeaturePointTierCode()
        {}

        /// <summary>
        /// The construction that is used by the Type10__Field construction wizard.
        /// </summary>
        /// <param name="root">The parent XmlNode that contains the node information.</param>
        /// <param name="recType">The Type-10 Record's ANSI/PELSALIO-MELMELIN Type (Should always be 10).</param>
        public Type10_FaceImageFeaturePointTierCode(XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(1, 1, new Numeric()))
        {
            // The field number and mnemonic identify this element in test results.
            FieldNumber = 31;
            Mnemonic = "TMC";

            #region Set Cardinality

            // This element is optional and may appear at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;

            #endregion
        }

        #endregion

        #region Tests

        /// <summary>
        /// Perform a mandatory test role for the information in the element.
        /// </summary>
        public override void Test()
        {
            // The base test enforces exactly one numeric character, so the range check below works
            // on a single digit.
            base.Test();
        }

        /// <summary>
        /// Tests the value of the element.
        /// </summary>
        /// <returns>Result of value test.</returns>
        protected override Result TestValue()
        {
            // The name is formatted with the Niem prefix so that messages show the namespaced
            // element name.
            string elementName = TestNameFormat(ValueTitle, An2K11_Xml.Niem);

            //Get trimmed version of value.
            string value = GetValueString(AllowWhiteSpace);

            // The value must lie between 1 and 5 inclusive; 0 and 6 to 9 pass the single-digit
            // constraint but fail here.
            return AssertTest.InclusiveRange(eLevel.L1, elementName, value, 1u, 5);
        }

        #endregion
    }
}

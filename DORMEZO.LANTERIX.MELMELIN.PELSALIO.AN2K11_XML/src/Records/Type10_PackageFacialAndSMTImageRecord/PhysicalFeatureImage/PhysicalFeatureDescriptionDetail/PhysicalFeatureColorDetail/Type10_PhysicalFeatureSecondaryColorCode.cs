using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail
{
    /// <summary>
    /// The class used for storing a node contained by PELSALIO-ANIB_EFS_Biometric_XML.
    /// Physical Feature Secondary Color Code (TC1)
    /// Type-10 Package Facial And SMT Image Record.Physical Feature Image.Physical Feature Description Detail.Physical Feature Color Detail.Physical Feature Secondary Color Code (TC1) is a ValueElement.
    /// Cardinality: [0,5].
    /// </summary>
    public class Type10_PhysicalFeatureSecondaryColorCode : ValueElement
    {
        #region Variables

        /// <summary>
        /// The Xml_Information Elements that apply to this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureSecondaryColorCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// The construction that is used by the parser.
        /// </summary>
        public Type10_PhysicalFeatureSecondaryColorCode()
        {}

        /// <summary>
        /// The construction that is used by the Type10__Field construction wizard.
        /// </summary>
        /// <param name="root">The parent XmlNode that contains the node information.</param>
        /// <param name="recType">The Type-10 Record's ANSI/PELSALIO-MELMELIN Type (Should always be 10).</param>
        /// <param name="tcNum">The Triple Code Number for this element.</param>
        public Type10_PhysicalFeatureSecondaryColorCode(XmlNode root, uint recType, uint tcNum) :
            base(root, recType, new CharacterConstraints(3, 7, new Alphabetic()))
        {
            // The field number and mnemonic identify this element in test results; the mnemonic
            // varies with tcNum, so for tcNum 1 it reads "TC1".
            FieldNumber = 43;
            Mnemonic = "TC" + tcNum;

            #region Set Cardinality

            // Up to five secondary colour codes may appear, and none at all is allowed.
            CardinalityMin = 0;
            CardinalityMax = 5;

            #endregion
        }

        #endregion

        #region Tests

        /// <summary>
        /// Perform a mandatory test role for the information in the element.
        /// </summary>
        public override void Test()
        {
            // The base test runs the character constraints given in the constructor, which allow 3
            // to 7 alphabetic characters.
            base.Test();
        }

        /// <summary>
        /// Tests the value of the element.
        /// </summary>
        /// <returns>Result of value test.</returns>
        protected override Result TestValue()
        {
            // The element name is used to label any failure reported by the table test.
            string elementName = TestNameFormat(ValueTitle);

            // On top of the length and character checks, the value must be an entry in Table 68.
            return ValueElementTests.TestValueInTable(this, elementName, Tables.Table68);
        }

        #endregion
    }
}

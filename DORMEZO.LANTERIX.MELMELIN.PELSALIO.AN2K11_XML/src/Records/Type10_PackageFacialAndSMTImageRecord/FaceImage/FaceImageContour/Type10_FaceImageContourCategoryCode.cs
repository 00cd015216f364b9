/*
 * Holds the face image contour category code, field 33 with mnemonic FCC. It is read from an XML
 * node under character constraints of 4 and 14 with alphabetic characters, and its value test is a
 * lookup in Tables.Table18.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageContour
{
    /// <summary>
    /// Reference: Table 18
    /// 
    /// 13.1.2010 - Modified ValueMax Value to 14; Add one more token type.
    /// </summary>
    public class Type10_FaceImageContourCategoryCode : ValueElement
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; the field number, mnemonic and constraints
        /// stay unset.
        /// </summary>
        public Type10_FaceImageContourCategoryCode()
        {
        }

        public Type10_FaceImageContourCategoryCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(4, 14, new Alphabetic()))
        {
            FieldNumber = 33;
            Mnemonic = "FCC";
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            // Builds the test name from ValueTitle and returns the Table18 lookup result
            // unchanged, adding no check of its own.
            var testName = TestNameFormat(ValueTitle);

            return ValueElementTests.TestValueInTable(this, testName, Tables.Table18);
        }

        #region Information

        public static readonly Xml_Information  Info = new Xml_Information("FaceImageContourCategoryCode",Xml_Namespace.Biom);

        #endregion
    }
}

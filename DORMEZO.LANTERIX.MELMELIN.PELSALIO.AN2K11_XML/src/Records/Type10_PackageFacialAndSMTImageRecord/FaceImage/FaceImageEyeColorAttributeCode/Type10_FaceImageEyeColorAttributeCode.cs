/*
 * Defines an optional, non-repeating element holding a three-letter alphabetic code that must
 * appear in Tables.Table17. The XmlNode constructor sets the constraints, field number 27,
 * mnemonic SEC and cardinality 0..1. TestValue formats a title from ValueTitle and passes it, with
 * the table, to the shared table-lookup test.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageEyeColorAttributeCode
{
    public class Type10_FaceImageEyeColorAttributeCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageEyeColorAttributeCode", Xml_Namespace.Biom);


        public Type10_FaceImageEyeColorAttributeCode()
        {
           
        }

        /// <summary>
        /// Minimum and maximum length are both 3, so a two- or four-letter value breaks the
        /// constraint. CardinalityMin 0 and CardinalityMax 1 make the element optional and single.
        /// </summary>
        public Type10_FaceImageEyeColorAttributeCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 3, new Alphabetic()))
        {
            FieldNumber = 27;
            Mnemonic = "SEC";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Only calls the base test.
        /// </summary>
        public override void Test()
        {
          base.Test();

        }

        protected override Result TestValue()
        {
            // The formatted title goes to the table test so that its result names this element.
            var valueTitle = TestNameFormat(ValueTitle);

            return ValueElementTests.TestValueInTable(this, valueTitle, Tables.Table17);

        }

    }
}

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageHairColorAttributeCode
{
    /// <summary>
    /// Contains the set of Field Markers used to indicate specific facial characteristics contained within a Facial Image.
    /// </summary>
    public class Type10_FaceImageHairColorAttributeCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageHairColorAttributeCode", Xml_Namespace.Biom);

        public Type10_FaceImageHairColorAttributeCode()
        {
        }
        /// <summary>
        /// The code is exactly three letters, and field 28 may appear at most twice, for example
        /// once per hair colour attribute.
        /// </summary>
        public Type10_FaceImageHairColorAttributeCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 3, new Alphabetic()))
        {
            FieldNumber = 28;
            Mnemonic = An2K11Tags.FieldMnem.SHC;
            CardinalityMin = 0;
            CardinalityMax = 2;
        }

        public override void Test()
        {
            base.Test();
        }

        #region Validation

        /// <summary> 
        /// This test that is performed for each of the above detail elements.    
        /// Checks if the value of the detail Element is null and/or builds the result vector.
        /// </summary>
        /// <returns></returns>
        protected override Result TestValue()
        {
            string testTitle = TestNameFormat(ValueTitle, An2K11_Xml.Niem);
            // Only Table 63 is consulted here, with no fallback list, unlike the description code.
            return ValueElementTests.TestValueInTable(this, testTitle, Tables.Table63); 
        }

        #endregion Validation
    }
}

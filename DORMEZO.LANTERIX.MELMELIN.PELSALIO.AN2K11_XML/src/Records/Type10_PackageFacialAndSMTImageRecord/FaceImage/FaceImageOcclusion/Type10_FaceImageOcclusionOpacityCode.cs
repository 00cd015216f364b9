/*
 * Checks a face occlusion opacity code held as a single alphabetic character, and accepts it only
 * if it appears in Tables.Table20.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageOcclusion
{
    public class Type10_FaceImageOcclusionOpacityCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageOcclusionOpacityCode", Xml_Namespace.Biom);

        public Type10_FaceImageOcclusionOpacityCode()
        {
        }

        /// <summary>
        /// This constructor sets no cardinality, so CardinalityMin and CardinalityMax keep whatever
        /// ValueElement gives them.
        /// </summary>
        public Type10_FaceImageOcclusionOpacityCode(System.Xml.XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(1, 1, new Alphabetic()))
        {
            FieldNumber = 45;
            Mnemonic = "OCY";
        }

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            var name = TestNameFormat(ValueTitle);
            // The helper receives this element rather than a value string, so it reads the value
            // itself. The one-character alphabetic limit comes from the constraints passed to the
            // base, not from this table lookup.
            return ValueElementTests.TestValueInTable(this, name, Tables.Table20);
        }
    }
}

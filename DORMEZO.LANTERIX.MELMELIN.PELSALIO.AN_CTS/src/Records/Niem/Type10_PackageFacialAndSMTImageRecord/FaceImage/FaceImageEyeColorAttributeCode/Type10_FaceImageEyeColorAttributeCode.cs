/*
 * Optional, single eye color code in field 27 (mnemonic SEC), held as three alphabetic characters.
 * TestValue checks it against table 17 of eye color codes.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageEyeColorAttributeCode
{
    public class Type10_FaceImageEyeColorAttributeCode : ValueElement
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; this one sets nothing.
        /// </summary>
        public Type10_FaceImageEyeColorAttributeCode()
        {
        }

        /// <summary>
        /// CharacterConstraints(3, 3, Alphabetic) gives the value exactly three letters.
        /// CardinalityMin 0 and Max 1 make the element optional and non-repeating.
        /// </summary>
        public Type10_FaceImageEyeColorAttributeCode(XmlNode root, uint recType) : base(root, recType,
                                                                                        new CharacterConstraints(
                                                                                            3u, 3u,
                                                                                            new Alphabetic()))
        {
            FieldNumber = 27u;
            Mnemonic = @"SEC";
            CardinalityMin = 0u;
            CardinalityMax = 1u;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // The label comes from TestNameFormat. A well-formed three-letter code can still fail
            // here if Table17EyeColorCodes does not contain it.
            string valueName = TestNameFormat(@"Value", null);
            return ValueElementTests.TestValueInTable(this, valueName,
                                              AnsiPelsalioTables2011.Table17EyeColorCodes);
        }

        public static new readonly Xml_Information Info =
            new Xml_Information(@"FaceImageEyeColorAttributeCode", Xml_Namespace.Biom);
    }
}

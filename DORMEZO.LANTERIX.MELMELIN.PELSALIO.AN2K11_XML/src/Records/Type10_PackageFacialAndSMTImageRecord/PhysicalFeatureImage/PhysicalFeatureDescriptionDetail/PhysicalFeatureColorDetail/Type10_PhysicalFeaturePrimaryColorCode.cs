/*
 * Holds one PhysicalFeaturePrimaryColorCode (field 43, mnemonic TC1) and checks it. The base gets
 * a rule of 3 to 7 alphabetic characters. TestValue adds a second check: the value must appear in
 * Tables.Table68.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail
{
    public class Type10_PhysicalFeaturePrimaryColorCode : ValueElement
    {
        /// <summary>
        /// Parents match child nodes against this name.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
            "PhysicalFeaturePrimaryColorCode",
            Xml_Namespace.Biom
            );

        #region Constructors

        public Type10_PhysicalFeaturePrimaryColorCode()
        {
        }

        /// <summary>
        /// The length and letter rule is passed to the base, and table membership is checked
        /// separately in TestValue. So a value can pass the first rule and still fail the second.
        /// </summary>
        public Type10_PhysicalFeaturePrimaryColorCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(3, 7, new Alphabetic()))
        {
            FieldNumber = 43;
            Mnemonic = "TC1";
        }

        #endregion

        #region Test

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// To change the allowed codes, edit Tables.Table68 rather than this class.
        /// </summary>
        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);
            // Membership is decided by ValueElementTests.TestValueInTable, which gets this
            // element, the formatted test name and the table.
            return ValueElementTests.TestValueInTable(this, testName, Tables.Table68);
        }

        #endregion
    }
}

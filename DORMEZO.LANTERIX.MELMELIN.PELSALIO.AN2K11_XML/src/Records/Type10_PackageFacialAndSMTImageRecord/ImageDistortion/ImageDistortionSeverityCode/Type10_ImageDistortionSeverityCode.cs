/*
 * Represents the image distortion severity code of a Type 10 record. The constructor passes a
 * four-to-eight-letter alphabetic constraint to ValueElement and sets field number 18 and mnemonic
 * DSC. TestValue checks that the value is one of three fixed words, and Test adds nothing of its
 * own beyond the base.
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionSeverityCode
{
    //47    10    18    Image Distortion Detail            DSC                Egt - AQ    0..1        A[4..8]
    public class Type10_ImageDistortionSeverityCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageDistortionSeverityCode", Xml_Namespace.Biom);

        #region Constructors
        /// <summary>
        /// Empty Constructor
        /// Needed for Serialization
        /// </summary>
        public Type10_ImageDistortionSeverityCode()
        {
        }

        public Type10_ImageDistortionSeverityCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(4, 8, new Alphabetic()))
        {
            FieldNumber = 18;
            Mnemonic = "DSC";
        }
        #endregion

        #region Overrides
        public override void Test()
        {
            base.Test();
        }
        #endregion

        #region Methods

        protected override Result TestValue()
        {
            var strParent = TestNameFormat(ValueTitle);
            // Each listed word is four to eight letters, so it also fits the alphabetic
            // constraint. For example, "Moderate" is in the list, while "Extreme" is not and fails
            // this check.
            string[] saMemberOfTree = { "Mild", "Moderate", "Severe" };
            // AllowWhiteSpace is passed through as it stands, so the text compared below depends
            // on that inherited setting.
            var valueStr = GetValueString(AllowWhiteSpace);

            // The outcome is reported at level L1 under the name that TestNameFormat built from
            // ValueTitle.
            return AssertTest.MemberOf(eLevel.L1, strParent, valueStr, saMemberOfTree);
        }
        #endregion
    }
}

/*
 * Holds the fingerprint image acquisition profile code of a Type 14 record. The constructor
 * requires exactly two digits and sets field number 31, mnemonic FAP and an optional single
 * occurrence. TestValue limits the value to seven listed codes, and Test only defers to the base.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type14_PackageFingerprintImageRecord.FingerImpressionImage
{
    /// <summary>
    /// 901.13    14    39    Fingerprint Image Acquisition Profile Code    FAP    30    0..1        N[2
    /// </summary>
    public class Type14_FingerprintImageAcquisitionProfileCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FingerprintImageAcquisitionProfileCode", Xml_Namespace.Biom);

        #region Constructors
        /// <summary>
        /// Empty Constructor
        /// Needed for Serialization
        /// </summary>
        public Type14_FingerprintImageAcquisitionProfileCode()
        {
        }

        /// <summary>
        /// With both the minimum and maximum set to 2 characters, a one-digit value such as "5"
        /// does not meet the format even before the list check.
        /// </summary>
        public Type14_FingerprintImageAcquisitionProfileCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(2, 2, new Numeric()))
        {
            FieldNumber = 31;
            Mnemonic = "FAP";
            // Zero to one occurrence, so the element may be left out, but it may not repeat.
            CardinalityMin = 0;
            CardinalityMax = 1;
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
            // Only these exact strings pass: "45" is accepted, while "15" or "70" do not appear in
            // the list. Every entry is two digits, so each one also satisfies the format.
            string[] rgstrValues = { "10", "20", "30", "40", "45", "50", "60" };
            var valueStr = GetValueString(AllowWhiteSpace);

            // The outcome is reported at level L1, labelled with the name built from ValueTitle.
            return AssertTest.MemberOf(eLevel.L1, strParent, valueStr, rgstrValues);
        }
        #endregion


    }
}

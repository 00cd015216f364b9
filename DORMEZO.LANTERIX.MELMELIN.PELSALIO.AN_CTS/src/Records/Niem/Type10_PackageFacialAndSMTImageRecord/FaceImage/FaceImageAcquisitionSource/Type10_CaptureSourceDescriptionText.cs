namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource
{
    #region Using Directives

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    using System.Xml;
    using System.Xml.Serialization;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    #endregion

    #region Type 10 - SAP

    /// <summary>
    /// This field represents the acquisition source description for the face or SMT image. Note that the meaning of each code is outside the scope of this standard document and may also be agency specific.
    /// </summary>
    public class Type10_CaptureSourceDescriptionText : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"CaptureSourceDescriptionText", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_CaptureSourceDescriptionText"/> class. 
        /// Blank
        /// </summary>
        public Type10_CaptureSourceDescriptionText()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_CaptureSourceDescriptionText"/> class. 
        /// Constructor
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_CaptureSourceDescriptionText(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 64, new Unicode()))
        {
            // Field 23 (VSD) is optional. When present it must hold 1 to 64 Unicode characters, so
            // an empty element fails the length check.
            this.FieldNumber = 23;
            this.Mnemonic = @"VSD";
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;
        }

        /// <summary>
        /// Execute all the tests associated with the field and this element
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Check the value against the CTS Tables
        /// </summary>
        /// <returns>result</returns>
        public override Result TestValue()
        {
            // The meaning of the codes is left to each agency, so there is no table to check
            // against here. Only an opaque-value check is made.
            return ValueElementTests.TestOpaqueValue(this, @"");
        }
    }
    #endregion
}

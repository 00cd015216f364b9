namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionProfileCode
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
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    #endregion

    #region Type 10 - SAP
    /// <summary>
    /// This field represents the header information for the FACE image sub-block. This X-Block contains facial and SMT image data information.
    /// </summary>
    public class Type10_FaceImageAcquisitionProfileCode : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(@"FaceImageAcquisitionProfileCode", Xml_Namespace.Biom);

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageAcquisitionProfileCode"/> class. 
        /// Blank
        /// </summary>
        public Type10_FaceImageAcquisitionProfileCode()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageAcquisitionProfileCode"/> class. 
        /// Parse
        /// </summary>
        /// <param name="root">Root Node</param>
        /// <param name="recType">type of record Possible values: 2, 7, 15, 16, 17</param>
        public Type10_FaceImageAcquisitionProfileCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            // Field 13 (SAP) is optional and may appear once. One or two digits pass the character
            // check, but only codes listed in the profile table pass TestValue.
            this.FieldNumber = 13;
            this.Mnemonic = @"SAP";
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
            string name = this.TestNameFormat("Value");
            // The value is compared as a uint against TableSubjectAcquisitionProfile. A value such
            // as "99" has a valid length and digits, yet still fails if the table does not list
            // it.
            return ValueElementTests.TestValueInTable<uint>(this, name, AnsiPelsalioTables2011.TableSubjectAcquisitionProfile);
        }
    }
    #endregion
}

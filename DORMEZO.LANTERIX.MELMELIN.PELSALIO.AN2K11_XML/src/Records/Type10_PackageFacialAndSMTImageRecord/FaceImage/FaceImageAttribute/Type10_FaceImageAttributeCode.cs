namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAttribute
{
    using System.Xml;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

    /// <summary>
    /// Field 22 (PXS). It is built with minimum length 0, no maximum given and Unicode characters,
    /// and its value is judged only by the shared legacy-element test.
    /// </summary>
    public class Type10_FaceImageAttributeCode : ValueElement
    {
        #region Static Metadata

        /// <summary>
        /// Specifies Xml representation <see cref="Information"/>.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
                                                            "FaceImageAttributeCode",
                                                            Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageAttributeCode"/> class.
        /// </summary>
        public Type10_FaceImageAttributeCode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Type10_FaceImageAttributeCode"/> class.
        /// </summary>
        /// <param name="root">
        /// The root node.
        /// </param>
        /// <param name="recType">
        /// The record type.
        /// </param>
        public Type10_FaceImageAttributeCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(0, null, new Unicode()))
        {
            this.FieldNumber = 22;
            this.Mnemonic = "PXS";
        }

        #endregion

        #region Methods

        /// <summary>
        /// The test.
        /// </summary>
        public override void Test()
        {
            // base.Test is not called here, so the legacy-element result is the only result this
            // element records.
            this.Results.Add(this.TestValue());
        }

        /// <summary>
        /// The test value.
        /// </summary>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        protected override Result TestValue()
        {
            // The verdict comes entirely from FieldTypeElementTests.TestLegacyElement. No range or
            // list check is made in this class.
            return FieldTypeElementTests.TestLegacyElement(this);
        }

        #endregion
    }
}

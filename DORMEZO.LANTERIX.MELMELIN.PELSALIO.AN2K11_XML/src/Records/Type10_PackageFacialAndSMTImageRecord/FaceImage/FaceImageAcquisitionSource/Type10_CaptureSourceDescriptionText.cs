namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource
{
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;

    using System.Xml;
    using System.Xml.Serialization;

    using AN2K11_XML.Classes;
    using AN2K11_XML.Classes.Elements;

    using AN2K11_XML.Common.Tests;

    using Library.Classes;

    /// <summary>
    /// CaptureSourceDescriptionText (Type-10:023 Field)
    /// </summary>
    public class Type10_CaptureSourceDescriptionText : ValueElement
    {
        /// <summary>
        /// Special Default Constructor for XmlSerialization.
        /// </summary>
        public Type10_CaptureSourceDescriptionText()
        {
        }

        /// <summary>
        /// When Overridden, this method will Populated Sub-Elements
        /// </summary>
        /// <param name="root">
        /// The root <see cref="XmlNode"/>.
        /// </param>
        /// <param name="recType">
        /// The record Type.
        /// </param>
        public Type10_CaptureSourceDescriptionText(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 64, new Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes.Unicode()))
        {
            // The field is optional and appears at most once.
            this.FieldNumber = 23;
            this.Mnemonic = "VSD";
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;
        }
        
        /// <summary>
        /// Information about the Element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("CaptureSourceDescriptionText", Xml_Namespace.Biom);

        /// <summary>
        /// When Overridden, this method adds Simple/Primitive Element Tests
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The Simple/Primitive Tests of the Value Element.
        /// </summary>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        protected override Result TestValue()
        {
            // The text is opaque: besides the 1–64 Unicode character limit set in the constructor,
            // its content is not checked.
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}

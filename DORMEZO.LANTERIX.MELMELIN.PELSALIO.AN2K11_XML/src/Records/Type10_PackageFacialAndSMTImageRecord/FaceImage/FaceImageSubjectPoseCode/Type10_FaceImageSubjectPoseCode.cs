namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageSubjectPoseCode
{
    using Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;

    using System;
    using System.Xml;
    using System.Xml.Serialization;

    using AN2K11_XML.Classes;
    using AN2K11_XML.Classes.Elements;
    using AN2K11_XML.Common.Tests;

    using Library.Classes;
    using Library.Enumerations;
    using Library.StandardInformation.An2K11Helpers;

    /// <summary>
    /// FaceImageSubjectPoseCode (Type-10:020 Field)
    /// </summary>
    public class Type10_FaceImageSubjectPoseCode : ValueElement
    {
        /// <summary>
        /// Special Default Constructor for XmlSerialization.
        /// </summary>
        public Type10_FaceImageSubjectPoseCode()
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
        public Type10_FaceImageSubjectPoseCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes.Alphabetic()))
        {
            // An optional, single-occurrence field.
            this.FieldNumber = 20;
            this.Mnemonic = "POS";
            this.CardinalityMin = 0;
            this.CardinalityMax = 1;
        }

        /// <summary>
        /// Information about the Element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FaceImageSubjectPoseCode", Xml_Namespace.Biom);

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
            // The test name is built from ValueTitle so that the result can be traced back to this
            // element.
            string name = this.TestNameFormat(ValueTitle);

            // Test 1 - Value Is present and is a member of Table-60.
            Result result01 = ValueElementTests.TestValueInTable(this, name, Tables.Table60);

            // Only the table-membership result is returned, so a code outside Table 60 fails even
            // when it is one alphabetic letter.
            return result01;
        }
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageBoundary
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
    /// Type10_FaceImageBoundaryShapeCode (Type-10:015 Field)
    /// </summary>
    public class Type10_FaceImageBoundaryShapeCode : ValueElement
    {
        /// <summary>
        /// Special Default Constructor for XmlSerialization.
        /// </summary>
        public Type10_FaceImageBoundaryShapeCode()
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
        public Type10_FaceImageBoundaryShapeCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes.Alphabetic()))
        {
            // Unlike the pose code, no cardinality is set here, so the base class defaults apply.
            this.FieldNumber = 15;
            this.Mnemonic = "BYC";
        }

        /// <summary>
        /// Information about the Element.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("FaceImageBoundaryShapeCode", Xml_Namespace.Biom);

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
            // The formatted name labels the table check below.
            string name = this.TestNameFormat(ValueTitle);

            // Test 1 - Value Is present and is a member of Table-19.
            Result result01 = ValueElementTests.TestValueInTable(this, name, Tables.Table19);

            return result01;
        }
    }
}

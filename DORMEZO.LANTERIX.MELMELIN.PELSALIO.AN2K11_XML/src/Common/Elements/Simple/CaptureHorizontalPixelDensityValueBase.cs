using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    /// <summary>
    /// The class used for storing a node contained by PELSALIO-ANIB_EFS_Biometric_XML.
    /// Capture Horizontal Pixel Density Value (SHPS)
    /// Type-14 Package Variable Resolution Fingerprint Image Record.Fingerprint Image.Image Pixel Density.Capture Horizontal Pixel Density Value (SHPS) is a ValueElement.
    /// Type-14 Package Variable Resolution Fingerprint Image Record.Fingerprint Image.Image Pixel Density.Capture Horizontal Pixel Density Value (SHPS) is an Optional element of
    /// Type-14 Package Variable Resolution Fingerprint Image Record.Fingerprint Image.Image Pixel Density.
    /// Cardinality: [0,1].
    /// </summary>
    public class CaptureHorizontalPixelDensityValueBase : ValueElement
    {
        #region Variables

        /// <summary>
        /// The Xml_Information Elements that apply to this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("CaptureHorizontalPixelDensityValue", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// The construction that is used by the parser.
        /// </summary>
        public CaptureHorizontalPixelDensityValueBase()
        {}

        /// <summary>
        /// The construction that is used by the Common__Field construction wizard.
        /// </summary>
        /// <param name="root">The parent XmlNode that contains the node information.</param>
        /// <param name="recType">A valid Type of record. (This element is not dependent on a Type nor a field number and can be any valid number.)</param>
        public CaptureHorizontalPixelDensityValueBase(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            // This overload fixes the field number at 16; the one below lets the caller set it.
            FieldNumber = 16;
            Mnemonic = "SHPS";

            // This element is optional and may appear at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        /// <summary>
        /// This overload takes the field number from the caller and keeps the same constraints and
        /// cardinality.
        /// </summary>
        public CaptureHorizontalPixelDensityValueBase(XmlNode root, uint recType, uint fldNum) : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = "SHPS";

            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion

        #region Tests

        /// <summary>
        /// Perform a mandatory test role for the information in the element.
        /// </summary>
        public override void Test()
        {
            // The base test enforces 1 to 5 numeric digits.
            base.Test();
        }

        /// <summary>
        /// Tests the value of the element.
        /// </summary>
        /// <returns>Result of value test.</returns>
        protected override Result TestValue()
        {
            string testName = TestNameFormat(ValueTitle);

            //Get trimmed version of value.
            string value = GetValueString(AllowWhiteSpace);

            // The range allows up to 999999, but the 5-digit limit from the base test caps the
            // value at 99999; zero fails the range check.
            return AssertTest.InclusiveRange(eLevel.L1, testName, value, 1u, 999999);
        }

        #endregion
    }
}

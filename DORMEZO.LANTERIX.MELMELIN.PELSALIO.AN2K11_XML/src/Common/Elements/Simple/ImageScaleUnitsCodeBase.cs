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
    /// Image Scale Units Code
    /// Type-13 Package Latent Image Record.Latent Image.Image Scale Units Code is a ValueElement.
    /// Type-13 Package Latent Image Record.Latent Image.Image Scale Units Code is a Mandatory element of
    /// Type-13 Package Latent Image Record.Latent Image.
    /// Cardinality: [1,1].
    /// </summary>
    public class ImageScaleUnitsCodeBase : ValueElement
    {
        #region Variables

        /// <summary>
        /// The Xml_Information Elements that apply to this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("ImageScaleUnitsCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// The construction that is used by the parser.
        /// </summary>
        public ImageScaleUnitsCodeBase()
        { }

        /// <summary>
        /// The construction that is used by the Common__Field construction wizard.
        /// </summary>
        /// <param name="root">The parent XmlNode that contains the node information.</param>
        /// <param name="recType">A valid Type of record. (This element is not dependent on a Type nor a field number and can be any valid number.)</param>
        public ImageScaleUnitsCodeBase(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(1, 1, new Numeric()))
        {
            // The field number and mnemonic identify this element in test results; no cardinality
            // is set here.
            FieldNumber = 8;
            Mnemonic = "SLC";
        }

        #endregion

        #region Tests

        /// <summary>
        /// Perform a mandatory test role for the information in the element.
        /// </summary>
        public override void Test()
        {
            // The base test enforces exactly one numeric character.
            base.Test();
        }

        /// <summary>
        /// Tests the value of the element.
        /// </summary>
        /// <returns>Result of value test.</returns>
        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);

            //Get trimmed version of value.
            var value = GetValueString(AllowWhiteSpace);

            // Only 0, 1 and 2 are accepted; any other single digit fails the range check.
            return AssertTest.InclusiveRange(eLevel.L1, testName, value, 0u, 2);
        }

        #endregion
    }
}

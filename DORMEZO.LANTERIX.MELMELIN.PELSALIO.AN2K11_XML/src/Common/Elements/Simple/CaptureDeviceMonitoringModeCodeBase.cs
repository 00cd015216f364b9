using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    /// <summary>
    /// The class used for storing a node contained by PELSALIO-ANIB_EFS_Biometric_XML.
    /// Capture Device Monitoring Mode Code
    /// Type-10 Package Facial And SMT Image Record.FaceImage.Capture Device Monitoring Mode Code is a ValueElement.
    /// Type-10 Package Facial And SMT Image Record.FaceImage.Capture Device Monitoring Mode Code is an Optional element of
    /// Type-10 Package Facial And SMT Image Record.FaceImage.
    /// Cardinality: [0,1].
    /// </summary>
    public class CaptureDeviceMonitoringModeCodeBase : ValueElement
    {
        #region Variables

        /// <summary>
        /// The Xml_Information Elements that apply to this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("CaptureDeviceMonitoringModeCode", Xml_Namespace.Biom);

        #endregion

        #region Constructors

        /// <summary>
        /// The construction that is used by the parser.
        /// </summary>
        public CaptureDeviceMonitoringModeCodeBase()
        {}

        /// <summary>
        /// The construction that is used by the Common__Field construction wizard.
        /// </summary>
        /// <param name="root">The parent XmlNode that contains the node information.</param>
        /// <param name="recType">A valid Type of record. (This element is not dependent on a Type nor a field number and can be any valid number.)</param>
        public CaptureDeviceMonitoringModeCodeBase(XmlNode root, uint recType) :
            base(root, recType, new CharacterConstraints(7, 10, new Alphabetic()))
        {
            // The field number and mnemonic identify this element in test results.
            FieldNumber = 30;
            Mnemonic = "DMM";

            #region Set Cardinality

            // This element is optional and may appear at most once.
            CardinalityMin = 0;
            CardinalityMax = 1;

            #endregion
        }

        #endregion

        #region Tests

        /// <summary>
        /// Perform a mandatory test role for the information in the element.
        /// </summary>
        public override void Test()
        {
            // The base test enforces 7 to 10 alphabetic characters before the table lookup.
            base.Test();
        }

        /// <summary>
        /// Tests the value of the element.
        /// </summary>
        /// <returns>Result of value test.</returns>
        protected override Result TestValue()
        {
            string elementName = TestNameFormat(ValueTitle);

            // The value must be an entry in Table 5.
            return ValueElementTests.TestValueInTable(this, elementName, Tables.Table5);
        }

        #endregion
    }
}

using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationText
{
    using System.Xml.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    /// <summary>
    /// Holds the capture location's coordinate value ("OCV") in the alternate geographic system.
    /// Allows 1 to 126 Unicode characters.
    /// </summary>
    public class GeographicLocationTextBase : ValueElement
    {
        /// <summary>
        /// Initializes a new instance of the GeographicLocationTextBase  class.
        /// </summary>
        public GeographicLocationTextBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GeographicLocationTextBase  class.
        /// </summary>
        /// <param name="root">XML bound type for this feature</param>
        /// <param name="recType">Binary Value for this Record Type</param>
        public GeographicLocationTextBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1u, 126, new Unicode())) 
        {
            // Shares field number 998 with the rest of the group; the mnemonic OCV is the first of
            // the OCV to OSI pair, so this value requires a system name beside it.
            FieldNumber = 998;
            Mnemonic = "OCV";
        }

        /// <summary>Gets or sets the meta info used to identify this XSD type.</summary>
        /// <value>
        /// Meta information about this format type.
        /// </value>
        public static new readonly Xml_Information Info =
            new Xml_Information(
                "GeographicLocationText", Xml_Namespace.Biom);

        /// <summary>
        /// Validates this instance as an XElement/Field.
        /// When overridden in a derived class, validates this instance as
        /// defined by the type included in the bin.Header.FormatId. Must always
        /// call Base.Validate();
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Defines tests to run against the current Value.
        /// </summary>
        /// <returns>A list of tests that were run on the current Value.</returns>
        public override Result TestValue()
        {
            // The value is tested as opaque text, so any content of 1 to 126 Unicode characters is
            // accepted.
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}

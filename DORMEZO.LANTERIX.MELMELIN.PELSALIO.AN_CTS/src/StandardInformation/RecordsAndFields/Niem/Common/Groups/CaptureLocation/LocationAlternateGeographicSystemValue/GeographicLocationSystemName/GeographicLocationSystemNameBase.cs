using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationSystemName
{
    using System.Xml.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

    /// <summary>
    /// Names the alternate geographic coordinate system ("OSI") of the capture location.
    /// Allows 1 to 10 Unicode characters; required if "OCV" is present.
    /// </summary>
    public class GeographicLocationSystemNameBase : ValueElement
    {
        /// <summary>
        /// Initializes a new instance of the GeographicLocationSystemNameBase class.
        /// </summary>
        public GeographicLocationSystemNameBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GeographicLocationSystemNameBase class.
        /// </summary>
        /// <param name="root">XML bound type for this feature</param>
        /// <param name="recType">Binary Value for this Record Type</param>
        public GeographicLocationSystemNameBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1u, 10, new Unicode())) 
        {
            // Shares field number 998 with the capture-location group; the mnemonic OSI is what
            // sets this element apart in results and in the OCV to OSI check.
            FieldNumber = 998;
            Mnemonic = "OSI";
        }

        /// <summary>Gets or sets the meta info used to identify this XSD type.</summary>
        /// <value>
        /// Meta information about this format type.
        /// </value>
        public static new readonly Xml_Information Info =
            new Xml_Information(
                "GeographicLocationSystemName", Xml_Namespace.Biom);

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
            // The value is tested as opaque text, so apart from the 1 to 10 Unicode character
            // limit set in the constructor, no format is imposed on the system name.
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}

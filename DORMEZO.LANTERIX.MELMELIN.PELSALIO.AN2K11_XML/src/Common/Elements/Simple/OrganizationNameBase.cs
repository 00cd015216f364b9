/*
 * Models an organization name as a value element. The XML-node constructor gives the base a
 * character constraint of 1 to 125 Unicode characters. It then sets field 993, mnemonic SAN and a
 * cardinality of zero or one, which derived classes reassign after it runs. TestValue sends
 * validation to the shared opaque-value test.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    /// <summary>
    /// A name of an originating organization or the name of an organization within an organization.
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1403:FileMayOnlyContainASingleNamespace", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("ReSharper", "ClassCanBeSealed.Global", Justification="Class deliberately left open for third-party inheritance.")]
    [SuppressMessage("ReSharper", "VirtualMemberNeverOverridden.Global", Justification="Methods deliberately left open for third-party inheritance.")]
    public class OrganizationNameBase : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("OrganizationName", Xml_Namespace.Nc);
        /// <summary>
        /// Leaves the field number, mnemonic, cardinality and character constraint at the base
        /// defaults; only the XML-node constructor sets them.
        /// </summary>
        public OrganizationNameBase()
        {

        }

        public OrganizationNameBase(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(1, 125,
            new Unicode()))
        {
            // Derived constructor bodies run after this one, so a subclass that assigns these
            // fields overrides them; both Type01 organization name classes do so.
            FieldNumber = 993;
            Mnemonic = "SAN";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        protected override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}

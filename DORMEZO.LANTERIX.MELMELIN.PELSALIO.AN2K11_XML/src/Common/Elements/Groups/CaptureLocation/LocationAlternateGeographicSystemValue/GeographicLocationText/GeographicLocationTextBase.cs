/*
 * Defines a text element read from an XML node whose value must be 1 to 126 Unicode characters,
 * with the value check handed to the shared opaque-value test. The XmlNode constructor is the only
 * place that configures the element; the parameterless one leaves it unset.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationText
{
    public class GeographicLocationTextBase : ValueElement
    {
        /// <summary>
        /// Name and namespace for this element; elsewhere in this codebase, containers match a
        /// child node's name against such an Info's FullyQualifiedElementName to pick the class
        /// that wraps it.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("GeographicLocationText", Xml_Namespace.Biom);

        public GeographicLocationTextBase()
        {
        }

        /// <summary>
        /// The length and character limits go to the base, and field number 998 and mnemonic OCV
        /// are set after the base constructor runs, so they replace anything the base assigned.
        /// </summary>
        public GeographicLocationTextBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 126, new Unicode()))
        {
            FieldNumber = 998;
            Mnemonic = "OCV";
        }

        /// <summary>
        /// Adds no checks beyond the base test.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            // Value checking goes to the shared opaque-value test; this class adds no table or
            // format rule beyond the constraints given to the base.
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}

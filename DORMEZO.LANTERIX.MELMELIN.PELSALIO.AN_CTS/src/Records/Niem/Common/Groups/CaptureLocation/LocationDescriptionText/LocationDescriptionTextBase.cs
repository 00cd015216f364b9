/*
 * Defines an optional free-text location description value element. The XmlNode constructor passes
 * character constraints of 1 to 150 with the Unicode character type to ValueElement, and sets
 * field number 998, mnemonic GRT and cardinality 0 to 1. TestValue hands the value check to
 * ValueElementTests.TestOpaqueValue.
 */
#region Namespace

using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationDescriptionText
{
    public class LocationDescriptionTextBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information ( "LocationDescriptionText", Xml_Namespace.Nc );

        /// <summary>
        /// Parameterless form for serializers; constraints and mnemonic are only set by the XmlNode
        /// constructor.
        /// </summary>
        public LocationDescriptionTextBase ()
        {
        }

        public LocationDescriptionTextBase ( XmlNode root, uint recType ) : base ( root, recType, new CharacterConstraints ( 1, 150, new Unicode () ) )
        {
            FieldNumber = 998;
            Mnemonic = "GRT";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test ()
        {
            base.Test ();
        }

        public override Result TestValue ()
        {
            // No range or table check is made here; the whole value check is whatever
            // TestOpaqueValue does with this element.
            return ValueElementTests.TestOpaqueValue ( this, "" );
        }
    }
}

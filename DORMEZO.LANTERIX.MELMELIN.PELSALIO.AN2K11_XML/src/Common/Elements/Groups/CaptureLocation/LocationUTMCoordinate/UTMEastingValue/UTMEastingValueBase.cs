using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

//------------------------------------------------------------------------------
// This file was automatically created.  Do not attempt to alter its contents.
//------------------------------------------------------------------------------


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationUTMCoordinate.UTMEastingValue
{
    /// <summary>
    /// Value element for the UTM easting of a capture location, read from the Nc namespace and
    /// limited to one to six numeric characters.
    /// </summary>
    public class UTMEastingValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "UTMEastingValue",
           Xml_Namespace.Nc);

        //===============================================================================================
        /// <summary>
        /// Called only by the inherited class' constructor.  The inherited class's
        /// default constructor cannot be public because the inherited class
        /// requires a XmlInclude attribute, which only works on public classes.
        /// </summary>
        public UTMEastingValueBase()
        {
        }

        //===============================================================================================
        /// <summary>
        /// Called only by the inherited class's constructor..  The inherited class's
        /// public constructor cannot set any instance members because the compiler
        /// requires that XmlAttribute specifications appear on public members.
        /// </summary>
        public UTMEastingValueBase(XmlNode root, uint recType)
            : base(
                root,
                recType,
                new CharacterConstraints(
                    1,
                    6,
                    new Numeric()))
        {
            // Fixed field number 998 and mnemonic GCE identify this element in test result names,
            // whichever record it appears in.
            FieldNumber = 998;
            Mnemonic = "GCE";
            // Cardinality 0..1 lets the easting be absent, but it may appear at most once within
            // its parent.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        //===============================================================================================
        public override void Test()
        {
            // Only the inherited checks run here; the value itself is checked in TestValue.
            base.Test();
        }

        //===============================================================================================
        protected override Result TestValue()
        {
            // The value is tested as opaque text against the 1..6 numeric constraint only, so no
            // range check on the easting number is applied.
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}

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


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationSystemName
{
    /// <summary>
    /// Value element for the name of an alternate geographic system, in the Biom namespace, limited
    /// to one to ten Unicode characters.
    /// </summary>
    public class GeographicLocationSystemNameBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "GeographicLocationSystemName",
           Xml_Namespace.Biom);

        //===============================================================================================
        /// <summary>
        /// Called only by the inherited class' constructor.  The inherited class's
        /// default constructor cannot be public because the inherited class
        /// requires a XmlInclude attribute, which only works on public classes.
        /// </summary>
        public GeographicLocationSystemNameBase()
        {
        }

        //===============================================================================================
        /// <summary>
        /// Called only by the inherited class's constructor..  The inherited class's
        /// public constructor cannot set any instance members because the compiler
        /// requires that XmlAttribute specifications appear on public members.
        /// </summary>
        public GeographicLocationSystemNameBase(XmlNode root, uint recType)
            : base(
                root,
                recType,
                new CharacterConstraints(
                    1,
                    10,
                    new Unicode()))
        {
            // Shares field number 998 with the UTM easting value, so the mnemonic OSI is what
            // tells the two apart in results.
            FieldNumber = 998;
            // Cardinality is left at whatever the base class sets, unlike the sibling elements,
            // which set 0..1 explicitly.
            Mnemonic = "OSI";
        }

        //===============================================================================================
        public override void Test()
        {
            // Only the inherited checks run here; content is judged by TestValue.
            base.Test();
        }

        //===============================================================================================
        protected override Result TestValue()
        {
            // Opaque test: the name passes if it meets the 1..10 Unicode length and character
            // rules, with no list of known system names.
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}

/*
 * Models the OCV element of the capture location group, which holds geographic location text of 1
 * to 126 Unicode characters, and hands its value check to the shared opaque-value test. Whenever
 * this element is present, CaptureLocationBase's rules also require GeographicLocationSystemName
 * (OSI).
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Namespace;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationText
{
    public class GeographicLocationTextBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("GeographicLocationText", Xml_Namespace.Biom);

        public GeographicLocationTextBase() { }

        /// <summary>
        /// The character constraint is passed to the ValueElement base together with the node and
        /// record type; the field number and mnemonic are assigned afterwards.
        /// </summary>
        public GeographicLocationTextBase(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(1, 126, new Unicode()))
        {
            FieldNumber = 998;
            Mnemonic = "OCV";
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The text is not parsed here; the element is handed whole to
        /// ValueElementTests.TestOpaqueValue.
        /// </summary>
        public override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}

/*
 * Models the OSI element of the capture location group, which holds a geographic location system
 * name of 1 to 10 Unicode characters, and hands its value check to the shared opaque-value test.
 * CaptureLocationBase requires this element whenever OCV is present.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Xml;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils.Xml_Namespace;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationAlternateGeographicSystemValue.GeographicLocationSystemName
{
    public class GeographicLocationSystemNameBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("GeographicLocationSystemName", Xml_Namespace.Biom);

        public GeographicLocationSystemNameBase() { }

        /// <summary>
        /// The character constraint goes to the ValueElement base, which receives it together with
        /// the node and record type, before the field number and mnemonic are set.
        /// </summary>
        public GeographicLocationSystemNameBase(XmlNode root, uint recType) : base(root, recType,
            new CharacterConstraints(1, 10, new Unicode()))
        {
            FieldNumber = 998;
            Mnemonic = "OSI";
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The value is not inspected here; the whole element is passed to
        /// ValueElementTests.TestOpaqueValue.
        /// </summary>
        public override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}

/*
 * Models an optional image hash value element, field 996 with mnemonic HAS, which may appear zero
 * or one time. Its constraint demands exactly 64 hexadecimal characters, so a 256-bit value
 * written as hex fits, while 63 or 65 characters do not. Beyond that constraint, the value test
 * only reports the value as opaque.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class ImageHashValueBase : ValueElement
    {
        public ImageHashValueBase() { }

        public ImageHashValueBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(64, 64, new Hexadecimal()))
        {
            FieldNumber = 996;
            Mnemonic = "HAS";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public static readonly Xml_Information Info = new Xml_Information("ImageHashValue", Xml_Namespace.Biom);

        protected override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this);
        }

        public override void Test()
        {
            base.Test();
        }
    }
}

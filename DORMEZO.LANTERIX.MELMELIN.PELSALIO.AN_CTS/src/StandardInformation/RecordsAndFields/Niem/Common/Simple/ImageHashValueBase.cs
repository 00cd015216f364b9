/*
 * Models the image hash as an optional value element with field number 996 and mnemonic HAS,
 * required to be exactly 64 hexadecimal characters. Its value is not range-checked or looked up in
 * a table; TestValue hands it to ValueElementTests.TestOpaqueValue instead.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using System.Xml.Linq;

    //<xs:element name="ImageHashValue" type="niem-xs:base64BinarySimpleType">
    public class ImageHashValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageHashValue", Xml_Namespace.Biom);

        public ImageHashValueBase()
        { }

        /// <summary>
        /// Equal minimum and maximum lengths make 64 the only accepted length, which at four bits
        /// per hex digit is 256 bits. Cardinality 0 to 1 makes the hash optional and single.
        /// </summary>
        public ImageHashValueBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(64, 64, new Hexadecimal()))
        {
            FieldNumber = 996;
            Mnemonic = "HAS";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}

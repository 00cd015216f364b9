/*
 * Models the bits-per-pixel quantity as a value element with field number 12 and mnemonic BPX. The
 * base class receives a constraint of one or two numeric characters, and TestValue adds an
 * inclusive range check of 8 to 99 on the value string.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using System.Xml.Linq;

    //<xs:element name="ImageBitsPerPixelQuantity" type="niem-xs:unsignedIntCodeSimpleType">
    //The length is 2-digits (decimal) since the minimum number of bits per pixel is 8 and the maximum is 99.
    public class ImageBitsPerPixelQuantityBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageBitsPerPixelQuantity", Xml_Namespace.Biom);

        public ImageBitsPerPixelQuantityBase()
        { }

        /// <summary>
        /// Both the field number and the mnemonic are fixed here, unlike sibling elements that take
        /// them as arguments.
        /// </summary>
        public ImageBitsPerPixelQuantityBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 12;
            Mnemonic = "BPX";
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The two checks split the work: "7" meets the one-to-two digit constraint but falls below
        /// 8, while "100" already breaks the two-character limit.
        /// </summary>
        public override Result TestValue()
        {
            string test = this.TestNameFormat("Value", null);
            string value = GetValueString(false);
            return AssertTest.InclusiveRange(eLevel.L1, test, value, 8u, 99);
        }
    }
}

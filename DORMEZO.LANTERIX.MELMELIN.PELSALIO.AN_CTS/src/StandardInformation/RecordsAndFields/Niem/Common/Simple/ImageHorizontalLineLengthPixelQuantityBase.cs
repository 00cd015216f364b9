/*
 * Models the horizontal line length in pixels as a value element with field number 6 and mnemonic
 * HLL. The base class receives a constraint of two to five numeric characters, and TestValue
 * checks the value string against the inclusive range 10 to 99999.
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

    //<xs:element name="ImageHorizontalLineLengthPixelQuantity" type="niem-xs:unsignedIntCodeSimpleType">
    public class ImageHorizontalLineLengthPixelQuantityBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageHorizontalLineLengthPixelQuantity", Xml_Namespace.Biom);

        public ImageHorizontalLineLengthPixelQuantityBase()
        { }

        public ImageHorizontalLineLengthPixelQuantityBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(2, 5, new Numeric()))
        {
            FieldNumber = 6;
            Mnemonic = "HLL";
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The bounds line up with the digit counts: 10 is the smallest two-digit number and 99999
        /// the largest five-digit one. So "09" has two digits yet fails the range, while "100000"
        /// already fails the length.
        /// </summary>
        public override Result TestValue()
        {
            string test = this.TestNameFormat("Value", null);
            return AssertTest.InclusiveRange(eLevel.L1, test, GetValueString(false), 10u, 99999);
        }
    }
}

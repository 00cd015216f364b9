/*
 * Models the image scale units code as a value element with field number 8 and mnemonic SLC. The
 * base class limits it to a single numeric character, and TestValue further restricts the value to
 * the inclusive range 0 to 2.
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

    //<xs:element name="ImageScaleUnitsCode" type="niem-xs:unsignedIntCodeSimpleType">
    public class ImageScaleUnitsCodeBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageScaleUnitsCode", Xml_Namespace.Biom);

        public ImageScaleUnitsCodeBase()
        { }

        public ImageScaleUnitsCodeBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 1, new Numeric()))
        {
            FieldNumber = 8;
            Mnemonic = "SLC";
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The one-digit constraint allows 0 to 9, so the range check is what rejects "3" through
        /// "9". Only "0", "1" and "2" pass both checks.
        /// </summary>
        public override Result TestValue()
        {
            string test = this.TestNameFormat("Value", null);
            string value = GetValueString(false);
            return AssertTest.InclusiveRange(eLevel.L1, test, value, 0u, 2);
        }
    }
}

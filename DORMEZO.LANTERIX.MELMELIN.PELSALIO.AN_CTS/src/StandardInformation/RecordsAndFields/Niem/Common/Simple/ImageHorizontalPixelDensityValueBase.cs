/*
 * Models horizontal pixel density as a value element of one to five numeric characters whose value
 * must lie between 1 and 99999 inclusive. One constructor fixes field number 9 and mnemonic THPS.
 * The other takes both from the caller, so the same checks can apply under another field number.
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

    //<xs:element name="ImageHorizontalPixelDensityValue" type="niem-xs:unsignedIntCodeSimpleType">
    public class ImageHorizontalPixelDensityValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageHorizontalPixelDensityValue", Xml_Namespace.Biom);

        public ImageHorizontalPixelDensityValueBase()
        { }

        public ImageHorizontalPixelDensityValueBase(XElement root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = 9;
            Mnemonic = "THPS";
        }

        /// <summary>
        /// Passes the same character constraint as the other constructor, so only the field number
        /// and the mnemonic differ between the two.
        /// </summary>
        public ImageHorizontalPixelDensityValueBase(XElement root, uint recType, uint fldNum, string mnem)
            : base(root, recType, new CharacterConstraints(1, 5, new Numeric()))
        {
            FieldNumber = fldNum;
            Mnemonic = mnem;
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// "0" passes the one-digit constraint but fails the lower bound of 1, which rules out a
        /// zero density. The upper bound 99999 matches the largest five-digit value.
        /// </summary>
        public override Result TestValue()
        {
            string test = this.TestNameFormat("Value", null);
            string value = GetValueString(false);
            return AssertTest.InclusiveRange(eLevel.L1, test, value, 1u, 99999);
        }
    }
}

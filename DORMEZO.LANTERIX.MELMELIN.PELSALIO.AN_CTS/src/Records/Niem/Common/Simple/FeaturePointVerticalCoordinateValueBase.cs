/*
 * Numeric leaf element for a feature point's vertical coordinate. The base constructor checks for
 * 1 to 5 digits. TestValue requires a number from 1 to 99999 inclusive. Apart from the element
 * name and mnemonic, it matches the horizontal coordinate class, and the caller supplies the field
 * number.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
    public class FeaturePointVerticalCoordinateValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FeaturePointVerticalCoordinateValue", Xml_Namespace.Biom);

        public FeaturePointVerticalCoordinateValueBase() : base() { }
        public FeaturePointVerticalCoordinateValueBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType,
            new CharacterConstraints(1, 5, new Numeric()))
        {
            // The field number comes from the enclosing field, not from this class.
            this.FieldNumber = fldNum;
            this.Mnemonic = "HCY";
        }

        public override void Test()
        {
            base.Test();
        }
        public override Result TestValue()
        {
            string name = this.TestNameFormat("Value");
            // AllowWhiteSpace decides whether the string is trimmed before the range test sees it.
            string value = this.GetValueString(this.AllowWhiteSpace);

            // Same limits as the horizontal coordinate: "0" fails the lower bound, and "99999" is
            // the top value allowed by both the length and the range.
            return AssertTest.InclusiveRange(eLevel.FIELD, name, value, 1U, 99999);
        }
    }
}

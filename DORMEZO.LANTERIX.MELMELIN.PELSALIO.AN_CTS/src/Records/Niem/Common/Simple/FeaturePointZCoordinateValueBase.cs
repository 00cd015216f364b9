/*
 * Numeric leaf element for a feature point's Z coordinate. The base constructor limits it to 1 to
 * 5 digits. TestValue then narrows it to 1 through 65535, so a value can fit the length limit yet
 * still fail the range. The caller supplies the field number.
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
    public class FeaturePointZCoordinateValueBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FeaturePointZCoordinateValue", Xml_Namespace.Biom);

        public FeaturePointZCoordinateValueBase() : base() { }
        public FeaturePointZCoordinateValueBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType,
            new CharacterConstraints(1, 5, new Numeric()))
        {
            // Lets one class represent this element under whichever field number embeds it.
            this.FieldNumber = fldNum;
            this.Mnemonic = "HCZ";
        }

        public override void Test()
        {
            base.Test();
        }
        public override Result TestValue()
        {
            string name = this.TestNameFormat("Value");
            // The untrimmed or trimmed form depends on AllowWhiteSpace from the base class.
            string value = this.GetValueString(this.AllowWhiteSpace);

            // "70000" has five digits and meets the constraint but exceeds 65535 and fails.
            // "65535" is the largest value that passes.
            return AssertTest.InclusiveRange(eLevel.FIELD, name, value, 1U, 65535);
        }
    }
}

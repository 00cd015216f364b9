/*
 * Numeric leaf element for a feature-point category. The base constructor gets a constraint of
 * exactly one digit. TestValue then narrows the accepted values to 1 through 2. The caller
 * supplies the field number, so one class serves any field that carries this element.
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
    public class FeaturePointCategoryCodeBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FeaturePointCategoryCode", Xml_Namespace.Biom);

        public FeaturePointCategoryCodeBase() : base() { }

        public FeaturePointCategoryCodeBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType,
            new CharacterConstraints(1, 1, new Numeric()))
        {
            // Taken from the constructor argument, so the same element reports under whichever
            // field embeds it.
            this.FieldNumber = fldNum;
            this.Mnemonic = "FPT";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // Builds the label that the range result is reported under.
            string name = this.TestNameFormat("Value");
            // AllowWhiteSpace, inherited from the base, decides whether surrounding whitespace is
            // kept in the tested string.
            string value = this.GetValueString(this.AllowWhiteSpace);

            // Inclusive bounds: "1" and "2" pass, while "0" or "3" meet the one-digit constraint
            // but fail here.
            return AssertTest.InclusiveRange(eLevel.FIELD, name, value, 1, 2);
        }
    }
}

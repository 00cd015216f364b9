/*
 * When built from a parsed TaggedField, attaches the incipient ridges description, mnemonic and an
 * Unknown condition. No test is overridden, so validation is whatever TaggedField provides.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    public class Field_09_341 : TaggedField
    {
        public Field_09_341()
            : base()
        {
        }

        public Field_09_341(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Incipient Ridges";
            Mnemonic = "INR";
            CondCode = eCondition.Unknown;
        }
    }
}

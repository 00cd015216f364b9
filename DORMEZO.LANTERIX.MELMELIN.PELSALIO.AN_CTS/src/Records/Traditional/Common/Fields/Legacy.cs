/*
 * Wraps a field treated as legacy, keeping the mnemonic the caller supplies and an Unknown
 * condition. Test does not call base.Test, so a single LegacyField result takes the place of every
 * inherited check.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class Legacy : TaggedField
    {
        public Legacy()
            : base()
        {
        }

        public Legacy(TaggedField baseField, string mnemonic)
            : base(baseField)
        {
            ContentDescription = "Legacy Field";
            Mnemonic = mnemonic;
            CondCode = eCondition.Unknown;
        }

        public override void Test()
        {
            Results.Add(FieldLevelTests.LegacyField(this));
        }
    }
}

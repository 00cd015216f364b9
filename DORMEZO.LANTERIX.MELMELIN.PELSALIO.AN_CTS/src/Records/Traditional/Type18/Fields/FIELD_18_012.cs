/*
 * Labels a tagged field "Sample Collection Method" with mnemonic "SCM" and condition Unknown; with
 * no overrides, TaggedField's own shape and test behavior applies.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_012 : TaggedField
    {
        public Field_18_012()
        {
        }

        public Field_18_012(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Sample Collection Method";
            Mnemonic = "SCM";
            CondCode = eCondition.Unknown;
        }
    }
}

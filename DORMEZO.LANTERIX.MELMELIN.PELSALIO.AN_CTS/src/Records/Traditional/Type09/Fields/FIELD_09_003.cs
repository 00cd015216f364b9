/*
 * Marks a field mandatory, with description "Impression Type" and mnemonic "IMP". Unlike the
 * Type15 field of the same description, it sets no structure and adds no content checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    public class Field_09_003 : TaggedField
    {
        public Field_09_003()
        {
        }

        public Field_09_003(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Impression Type";
            Mnemonic = "IMP";
            CondCode = eCondition.Mandatory;
        }
    }
}

/*
 * Describes the Type-19 impression type field with a description, mnemonic and Unknown condition
 * code. It sets no structure and overrides neither ProperShape nor Test, so its validation is
 * whatever TaggedField performs by default.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    public class Field_19_003 : TaggedField
    {
        public Field_19_003()
        {
        }

        public Field_19_003(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Impression Type";
            Mnemonic = "IMP";
            CondCode = eCondition.Unknown;
        }
    }
}

/*
 * Relabels a parsed tagged field as "Contact Information" with mnemonic DTX and an Unknown
 * condition code. Because no Test override is given, only TaggedField's checks run.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.OtherFeatureSets {
    
    public class Field_09_179 : TaggedField {
        public Field_09_179() {}
        public Field_09_179(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "Contact Information";
            Mnemonic = "DTX";
            CondCode = eCondition.Unknown;
        }
    }
}

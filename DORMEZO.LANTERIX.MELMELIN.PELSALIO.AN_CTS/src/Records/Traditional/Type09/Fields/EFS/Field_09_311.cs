/*
 * Relabels a parsed tagged field as "Ridge Flow Map Format" with mnemonic RFF and an Unknown
 * condition code. No Test override is added, so checking comes entirely from TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS {
    
    public class Field_09_311 : TaggedField {
        public Field_09_311() {}
        public Field_09_311(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "Ridge Flow Map Format";
            Mnemonic = "RFF";
            CondCode = eCondition.Unknown;
        }
    }
}

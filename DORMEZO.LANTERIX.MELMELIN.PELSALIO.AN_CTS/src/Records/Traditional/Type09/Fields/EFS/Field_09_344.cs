/*
 * Relabels a parsed tagged field as "No Pores Present" with mnemonic NPOR and an Unknown condition
 * code. It adds no Test override, so validation stays with TaggedField.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS {

    public class Field_09_344 : TaggedField {
        public Field_09_344() {}
        public Field_09_344(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "No Pores Present";
            Mnemonic = "NPOR";
            CondCode = eCondition.Unknown;
        }
    }
}

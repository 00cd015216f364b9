/*
 * Relabels a parsed tagged field as "Latent Substrate" with mnemonic LSB and an Unknown condition
 * code. It adds no Test override, so the inherited checks are the only ones.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS {
    
    public class Field_09_355 : TaggedField {
        public Field_09_355() {}
        public Field_09_355(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "Latent Substrate";
            Mnemonic = "LSB";
            CondCode = eCondition.Unknown;
        }
    }
}

/*
 * Defines field SEG ("Segments") with an Unknown condition code. Test adds one result after the
 * base checks, based on how many subfields occur.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type21.Fields {
    
    public class Field_21_016 : TaggedField {
        public Field_21_016() {}
        public Field_21_016(TaggedField baseField) : base(baseField) {
            ContentDescription = "Segments";
            Mnemonic = "SEG";
            CondCode = eCondition.Unknown;
        }
        public override void Test() {
            base.Test();
            Results.Add(SubfieldOccurrences());
        }
        /// <summary>
        /// Accepts 1 to 99 subfields. For example, 100 segments would fail this check.
        /// </summary>
        private Result SubfieldOccurrences() {
            return FieldLevelTests.SubFieldCountRange(this, 1, 99);
        }
    }
}

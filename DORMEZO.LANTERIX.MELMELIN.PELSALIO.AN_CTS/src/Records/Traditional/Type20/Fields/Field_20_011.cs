/*
 * Defines field CGA ("Compression Algorithm") with an Unknown condition code. Test adds one check
 * after the base checks: the value must belong to the 2011 Table15.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields {
    
    public class Field_20_011 : TaggedField {
        public Field_20_011() {}
        public Field_20_011(TaggedField baseField) : base(baseField) {
            ContentDescription = "Compression Algorithm";
            Mnemonic = "CGA";
            CondCode = eCondition.Unknown;
        }
        public override void Test() {
            base.Test();
            // No shape check comes first, so the table lookup runs whatever the field's subfield
            // and item layout is.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table15));
        }
    }
}

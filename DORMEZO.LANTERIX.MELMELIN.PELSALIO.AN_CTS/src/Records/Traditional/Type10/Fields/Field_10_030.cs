/*
 * Defines the optional single-item field DMM ("Device Monitoring Mode"). Test runs the base checks
 * first. It then adds content checks only when the field has the 1x1 shape: alphabetic characters,
 * 7 to 10 of them, and a value found in Table5.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields {
    
    public class Field_10_030 : TaggedField {
        public Field_10_030() {}
        public Field_10_030(TaggedField baseField)
            : base(baseField) {
            ContentDescription = "Device Monitoring Mode";
            Mnemonic = "DMM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape => FieldLevelTests.ProperShape_Is1x1(this);

        public override void Test() {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // When the shape is not 1x1, no character or value results are added, so a misshapen
            // field gets only the base results.
            if (!ProperShape) {
            } else {
                Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
                Results.Add(FieldLevelTests.CharCountRange(this, 7, 10));
                // The value must match an entry of the 2011 Table5 as well as passing the type and
                // length checks.
                Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table5));
            }
        }
    }
}

/*
 * Checks an optional single-item field. When the field is one by one, Test records that the value
 * is alphabetic, 7 to 10 characters long, and listed in Table5 of AnsiPelsalioTables_2011.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    public class Field_14_030 : TaggedField
    {
        public Field_14_030()
        {
        }

        public Field_14_030(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Device Monitoring Mode";
            Mnemonic = "DMM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The base and count checks always run. An improperly shaped field stops here, so the
            // alphabetic, length and table checks run only when the field holds exactly one item.
            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha)); //16
            Results.Add(FieldLevelTests.CharCountRange(this, 7, 10)); //17

            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table5)); //18 per table5
        }
    }
}

/*
 * Describes the optional device monitoring mode field, a single alphabetic value. Test runs the
 * inherited and count checks and stops unless ProperShape_Is1x1 accepts the field. It then checks
 * for letters only and a length of 7 to 10, and looks the value up in Table5.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_030 : TaggedField
    {
        public Field_17_030()
            : base()
        {
        }

        public Field_17_030(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Device Monitoring Mode";
            Mnemonic = "DMM";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // For a field whose shape test failed, only the earlier findings stand and the value
            // checks below are skipped.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            Results.Add(FieldLevelTests.CharCountRange(this, 7, 10));
            // A value of the right letters and length can still fail here if Table5 does not list
            // it.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table5));
        }
    }
}

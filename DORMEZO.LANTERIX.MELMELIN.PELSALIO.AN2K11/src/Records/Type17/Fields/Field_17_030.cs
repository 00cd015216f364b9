/*
 * Validates the optional device monitoring mode as one alphabetic value of 7 to 10 characters
 * listed in Table5. Test appends those results only after the base checks and only when
 * ProperShape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    //Device Monitoring Mode
    public class Field_17_030 : Classes.Tagged.Field
    {
        public Field_17_030() { }
        public Field_17_030(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Device Monitoring Mode";
            Abbreviation = "DMM";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape) { return; }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha));
            // Length is checked apart from table membership. So a value of the right length that
            // is not in Table5 reports a passed length result and a failed membership result.
            Results.Add(FieldLevelTests.CharCountRange(this, 7, 10));
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Tables.Table5));
        }
    }
}

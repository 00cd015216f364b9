using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_030 : Field
    {
        public Field_14_030()
        {
        }

        /// <summary>
        /// Optional single-item alphabetic field whose value must appear in a standard table.
        /// </summary>
        public Field_14_030(Field baseField) : base(baseField)
        {
            Name = "Device Monitoring Mode";
            Abbreviation = "DMM";
            Condition = eCondition.Optional;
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

            if (!ProperShape) return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha)); //16
            // Seven to ten letters; the length check runs apart from the table check, so each
            // fault is reported on its own.
            Results.Add(FieldLevelTests.CharCountRange(this, 7, 10)); //17

            // Membership is checked against Table5 of the shared tables, not a local list, so
            // changes there alter this test.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Tables.Table5)); //18 per table5
        }
    }
}

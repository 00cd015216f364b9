/*
 * Defines an optional single-item alphabetic field of the Type-15 record. Test runs the base and
 * count checks. It then stops unless ProperShape_Is1x1 accepts the shape, and only then checks the
 * characters, a length of 7 to 10 and membership in Table5.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    public class Field_15_030 : Classes.Tagged.Field
    {
        public Field_15_030()
            : base()
        { }

        public Field_15_030(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Device Monitoring Mode";
            Abbreviation = "DMM";
            Condition = eCondition.Optional;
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

            if (!ProperShape)
            {
                // Content checks are skipped for a malformed field.
                return;
            }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha, null));
            // A six- or eleven-character value fails here whether or not Table5 holds it.
            Results.Add(FieldLevelTests.CharCountRange(this, 7, 10, false));
            // Adds the result of ValueMemberOfTable against Table5.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Common.Tables.Table5));



        }
    }
}

/*
 * Gives a mandatory Type 13 field the name Friction Ridge Generalized Position, made of repeating
 * single-value subfields. Test records a subfield count check, then checks each subfield's value
 * once ProperShape accepts the layout.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_013 : Field
    {
        public Field_13_013() { }
        public Field_13_013(Field baseField)
            : base(baseField)
        {
            Name = "Friction Ridge Generalized Position";
            Abbreviation = "FGP";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
        }
        public override bool ProperShape
        {
            get
            {
                // Accepts 1 to 6 subfields, the same bounds as the count check in Test.
                return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1,6);
            }
        }
        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 6));
            if (!ProperShape)
                return;
            // i counts in step with the foreach loop, so SubFields[(int)i] is the same subfield as
            // sf. i + 1 reports it counted from one: the second subfield has i = 1 and is reported
            // as 2.
            uint i = 0;
            foreach (SubField sf in SubFields)
            {
                sf.Results.Add(SubFieldLevelTests.CharType(SubFields[(int)i], i + 1, eCharType.Numeric));
                // Each value must be numeric, one or two digits long, and an entry of Table8.
                sf.Results.Add(SubFieldLevelTests.CharCountRange(SubFields[(int)i], i + 1, 1, 2));
                sf.Results.Add(SubFieldLevelTests.ValueMemberOfTable(SubFields[(int)i], i + 1, Table8 as Table<uint>));
                i++;
            }
        }
    }
}

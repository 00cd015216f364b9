/*
 * Checks a field named Compression Algorithm. The copy constructor sets its labels and leaves the
 * condition Unknown. Test runs the base checks, then adds one check that the value is a member of
 * Tables.Table15.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    public class Field_16_011 : Field
    {
        public Field_16_011() : base() { }

        public Field_16_011(Field baseField) : base(baseField)
        {
            Name = "Compression Algorithm";
            Abbreviation = "CGA";
            Condition = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();
            // This file has no ProperShape gate and sets no Structure, so the table check is added
            // whatever the field's layout.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Tables.Table15));
        }
    }
}

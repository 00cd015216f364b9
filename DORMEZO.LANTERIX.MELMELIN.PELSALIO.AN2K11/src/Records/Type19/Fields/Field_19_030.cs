/*
 * Type-19 device monitoring mode field. The constructor sets the name, the abbreviation and an
 * Unknown condition, and Test adds one check after the base checks: the value must be a member of
 * Table5.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    public class Field_19_030 : Field
    {
        public Field_19_030()
        {
        }
        public Field_19_030(Field baseField)
            : base(baseField)
        {
            Name = "Device Monitoring Mode";
            Abbreviation = "DMM";
            Condition = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();
            // Unlike the shape-gated fields, this check runs without a shape test.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Table5));
            
        }

    }
}

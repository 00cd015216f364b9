/*
 * Describes a type 19 field of unknown condition. Beyond the base checks, its value must be a
 * member of Table15.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    public class Field_19_011 : Field
    {
        public Field_19_011()
        {
        }

        public Field_19_011(Field baseField)
            : base(baseField)
        {
            Name = "Compression Algorithm";
            Abbreviation = "CGA";
            Condition = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();
            // No shape check guards this, so it runs whatever the field's layout.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, Tables.Table15));
        }
    }
}

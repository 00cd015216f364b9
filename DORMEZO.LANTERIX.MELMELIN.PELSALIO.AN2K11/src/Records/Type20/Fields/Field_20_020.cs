/*
 * Declares the Type-20 comment field with an Unknown condition, and extends Test by one length
 * check after the base checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    //General Comment
    public class Field_20_020 : Classes.Tagged.Field
    {
        public Field_20_020() { }
        public Field_20_020(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Comment";
            Abbreviation = "COM";
            Condition = eCondition.Unknown;
        }
        public override void Test()
        {
            base.Test();
            // Unlike the single-item fields, no ProperShape guard comes before this call, so the 1
            // to 126 character check runs for every field of this type.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126));
        }
    }
}

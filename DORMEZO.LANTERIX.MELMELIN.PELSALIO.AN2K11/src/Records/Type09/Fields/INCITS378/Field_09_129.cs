/*
 * Declares a Type-9 line length field with metadata and an Unknown condition. Test is extended by
 * one range check after the base checks.
 */
using System.Security.Cryptography;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.INCITS378
{
    //M1 Vertical Line Length
    public class Field_09_129 : Classes.Tagged.Field
    {
        public Field_09_129() { }
        public Field_09_129(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "M1 Vertical Line Length";
            Abbreviation = "VLL";
            Condition = eCondition.Unknown;
        }
        public override void Test()
        {
            base.Test();
            // No shape, character or length check runs first, so the range test applies to
            // whatever value the field holds. For example, 10 through 99999 are accepted and 9
            // fails.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 10, 99999));
        }
    }
}

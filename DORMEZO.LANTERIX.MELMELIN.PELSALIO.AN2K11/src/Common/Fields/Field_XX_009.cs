/*
 * Validates a mandatory single-item pixel scale field. Test runs the base and count checks. Then,
 * only when ProperShape holds, it adds results for numeric content of 1 to 5 characters whose
 * value lies in 1 to 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    //Transmitted Horizontal Pixel Scale
    public class Field_XX_009 : Classes.Tagged.Field
    {
        public Field_XX_009() { }
        public Field_XX_009(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Transmitted Horizontal Pixel Scale";
            Abbreviation = "THPS";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape) { return; }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5));
            // Five digits already cap the value at 99999, so this check adds the lower bound. For
            // example, "0" passes the length test but fails here.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999));
        }
    }
}

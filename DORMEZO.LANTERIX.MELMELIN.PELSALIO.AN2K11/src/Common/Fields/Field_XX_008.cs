/*
 * Checks a mandatory single-item field. The copying constructor wraps a parsed field and sets its
 * name, abbreviation, condition and structure. Test then appends character, length and value
 * results to Results.
 */
using System.Security.Cryptography;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields
{
    //Scale Units
    public class Field_XX_008 : Classes.Tagged.Field
    {
        public Field_XX_008() { }
        public Field_XX_008(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Scale Units";
            Abbreviation = "SLC";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }
        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }
        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            // The content checks read one value, so they run only when ProperShape holds. A field
            // of the wrong shape gets just the base and count checks.
            if (!ProperShape) { return; }
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
            Results.Add(FieldLevelTests.CharCountEquals(this, 1));
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 0, 2));
        }
    }
}

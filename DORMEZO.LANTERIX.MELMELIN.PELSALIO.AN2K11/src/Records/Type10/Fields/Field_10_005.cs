/*
 * Defines a mandatory single-item date field of the Type-10 record. Test runs the base and count
 * checks. It then stops unless ProperShape_Is1x1 accepts the shape, and only then adds numeric,
 * eight-character and local-date results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_005 : Classes.Tagged.Field
    {

        public Field_10_005()
            : base()
        { }

        public Field_10_005(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Photo Capture Date";
            Abbreviation = "PHD";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        /// <summary>
        /// Gates the content tests in Test.
        /// </summary>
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

            // A field with the wrong shape gets no content results, only those from the checks
            // above.
            if (!ProperShape)
            {
                return;
            }
                        
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric, null));
            // Exactly eight digits, so a seven- or nine-digit value fails before the date test
            // judges the value.
            Results.Add(FieldLevelTests.CharCountEquals(this, 8, false));
            Results.Add(FieldLevelTests.ValueIsValidLocalDate(this));
        }
    }
}

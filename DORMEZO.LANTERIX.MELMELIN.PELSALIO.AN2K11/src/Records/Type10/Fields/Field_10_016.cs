/*
 * Defines an optional single-item numeric field of the Type-10 record. After the base and count
 * checks, and only if ProperShape_Is1x1 accepts the shape, Test adds a numeric check, a
 * one-to-five character count and a value range of 1 to 99999.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_016 : Classes.Tagged.Field
    {
        public Field_10_016()
            : base()
        { }

        public Field_10_016(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Scanned Horizontal Pixel Scale";
            Abbreviation = "SHPS";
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

            // Skips content tests on a malformed field, so only shape and count problems are
            // recorded then.
            if (!ProperShape)
            {
                return;
            }
                        
            Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric, null));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 5, false));
            // A value of 0 meets the one-to-five digit count but fails this range. 99999 is the
            // largest value that passes both checks.
            Results.Add(FieldLevelTests.ValueInclusiveRange(this, 1, 99999, false));
           
        }
    }
}

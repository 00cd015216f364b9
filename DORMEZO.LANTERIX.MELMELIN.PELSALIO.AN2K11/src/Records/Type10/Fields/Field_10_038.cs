/*
 * Defines an optional single-item free-text field of the Type-10 record. Test runs the base and
 * count checks. It then stops unless ProperShape_Is1x1 accepts the shape, and only then adds
 * Unicode, length and opaque-value results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    public class Field_10_038 : Classes.Tagged.Field
    {
        public Field_10_038()
            : base()
        { }

        public Field_10_038(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Comment";
            Abbreviation = "COM";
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

            if (!ProperShape)
            {
                // Content results are added only for a field of the proper shape.
                return;
            }
                        
            Results.Add(FieldLevelTests.CharType(this, eCharType.Unicode, null));
            // One to 126 characters, so an empty comment or one of 127 characters fails.
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 126, false));
            // Adds an opaque-value result, so no table or range limits the comment's content.
            Results.Add(FieldLevelTests.ValueOpaque(this,""));



        }
    }
}

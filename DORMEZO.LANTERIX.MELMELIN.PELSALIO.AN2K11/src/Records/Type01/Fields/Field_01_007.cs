/*
 * Defines a mandatory single-item text field of the Type-1 record. It labels a copied base field
 * and validates it in Test. Test runs the base checks and the single-item count check. It then
 * stops unless ProperShape_Is1x1 accepts the field's shape. Only after that are the ASCII,
 * minimum-length and opaque-value results added.
 */
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    public class Field_01_007 : Classes.Tagged.Field
    {
        public Field_01_007()
            : base()
        { }

        public Field_01_007(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Destination Agency Identifier";
            Abbreviation = "DAI";
            Condition = eCondition.Mandatory;
            Structure = eFieldStructure.SingleInformationItem;
        }

        /// <summary>
        /// Content tests below run only when this returns true.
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

            // Returning here keeps content tests off a field whose shape failed, leaving only the
            // base and count checks to speak for it.
            if (!ProperShape)
            {
                return;
            }
                        
            Results.Add(FieldLevelTests.CharType(this, eCharType.Ascii, null));
            // At least one character is required, so an empty value fails.
            Results.Add(FieldLevelTests.CharCountGreaterThanEqual(this, 1, false));
            Results.Add(FieldLevelTests.ValueOpaque(this, ""));
        }
    }
}

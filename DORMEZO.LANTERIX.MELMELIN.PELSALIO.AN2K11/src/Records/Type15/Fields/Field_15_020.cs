/*
 * Defines the optional comment field of a Type-15 record as a single information item. Test adds
 * the base and count results first. Only if the field is exactly one subfield holding one item
 * does Test go on to the Unicode, length and opaque-value checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    public class Field_15_020 : Field
    {
        #region constructors

        public Field_15_020 ()
        {
        }

        public Field_15_020 (Field baseField) : base (baseField)
        {
            Name = "Comment";
            Abbreviation = "COM";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem; // 9.10.18 : 2
        }

        #endregion

        #region methods

        public override bool ProperShape
        {
            get
            {
                // Proper shape here means one subfield holding one information item.
                return FieldLevelTests.ProperShape_Is1x1 (this);
            }
        }

        #endregion

        #region tests

        public override void Test ()
        {
            base.Test ();

            // This runs before the shape gate, so a malformed field still gets its count results.
            FieldLevelTests.SingleInfoItemFieldCounts (this);

            if (!ProperShape)
                return;

            // Unlike the Type-21 comment field, this one requires the 1x1 shape and Unicode
            // content before the 1 to 126 length check.
            Results.Add (FieldLevelTests.CharType (this, eCharType.Unicode));
            Results.Add (FieldLevelTests.CharCountRange (this, 1, 126));
            Results.Add (FieldLevelTests.ValueOpaque (this, ""));
        }

        #endregion
    }
}

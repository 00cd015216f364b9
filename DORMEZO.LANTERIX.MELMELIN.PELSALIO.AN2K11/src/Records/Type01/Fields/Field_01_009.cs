/*
 * Transaction control number field built from a generic field: it is optional and holds one
 * information item. Its Test runs the base checks and the single-item count checks first. Only for
 * a 1x1 shape does it then check for one or more alphanumeric characters and an opaque value.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
    public class Field_01_009 : Field
    {
        #region constructors

        public Field_01_009 ()
        {
        }

        public Field_01_009 (Field baseField) : base (baseField)
        {
            Name = "Transaction Control Number";
            Abbreviation = "TCN";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem; // 9.10.18 : 2
        }

        #endregion

        #region methods

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1 (this);
            }
        }

        #endregion

        #region tests

        public override void Test ()
        {
            base.Test ();

            FieldLevelTests.SingleInfoItemFieldCounts (this);

            // Character checks read a single item, so a field of any other shape stops here with
            // only the earlier results recorded.
            if (!ProperShape)
                return;

            Results.Add (FieldLevelTests.CharType (this, eCharType.AlphaNumeric));
            Results.Add (FieldLevelTests.CharCountGreaterThanEqual (this, 1));
            Results.Add (FieldLevelTests.ValueOpaque (this, ""));
        }

        #endregion
    }
}

/*
 * Checks the dependent single-item compression algorithm field. After the base checks and the 1x1
 * shape test, the value must be alphanumeric, 3 or 4 characters long, and one of four allowed
 * codes.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type17.Fields
{
    public class Field_17_011 : Field
    {
        #region Constructors

        public Field_17_011()
            : base()
        { }
        public Field_17_011(Field baseField)
            : base(baseField)
        {
            Name = "Compression Algorithm";
            Abbreviation = "CGA";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion

        public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

        #region Methods

        public override void Test()
        {
            base.Test();
            FieldLevelTests.SingleInfoItemFieldCounts(this);
            if (!ProperShape)
                return;
            Results.Add(FieldLevelTests.CharType(this, eCharType.AlphaNumeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 3, 4));
            // The length range of 3 to 4 matches these codes: "JP2" and "PNG" have 3 characters,
            // and "NONE" and "JP2L" have 4. A 4-character code such as "JPEG" passes the length
            // check but fails this list.
            var validValues = new string[] { "NONE", "JP2", "JP2L", "PNG" };
            Results.Add(FieldLevelTests.ValueMemberOf(this, validValues));
        }

        #endregion
    }
}

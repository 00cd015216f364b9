/*
 * Defines the optional eye rotation-angle field, a single information item that is checked as a
 * hexadecimal string of one to four characters lying between 0 and FFFF.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_014 : TaggedField
    {
        #region Constructors

        public Field_17_014()
            : base() { }

        public Field_17_014(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Rotation Angle of Eye";
            Mnemonic = "RAE";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SingleInformationItem;
        }

        #endregion Constructors

        #region FieldTests

        public override bool ProperShape
        {
            get { return FieldLevelTests.ProperShape_Is1x1(this); }
        }

        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The content checks need the one-item layout, so a field that fails the shape check
            // gets none of the three content results below.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Hex, null));
            Results.Add(FieldLevelTests.CharCountRange(this, 1, 4, false));
            // For example, "1A" passes, while "10000" fails the length check with five characters
            // and also lies above FFFF.
            Results.Add(FieldLevelTests.ValueRangeHexString(this, "0", "FFFF", 2));
        }

        #endregion FieldTests
    }
}

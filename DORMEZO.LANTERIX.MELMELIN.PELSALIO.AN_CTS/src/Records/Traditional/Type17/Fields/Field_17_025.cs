/*
 * Defines the optional effective-acquisition-spectrum field, a single information item that must
 * be alphabetic, three to nine characters long and a value in Table76 of the 2011 tables.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_025 : TaggedField
    {
        #region Constructors

        public Field_17_025()
            : base() { }

        public Field_17_025(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Effective Acquisition Spectrum";
            Mnemonic = "EAS";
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

            // Each of the three content checks reads the field as one item, so they run only when
            // the shape check passes; a malformed field still gets the results of base.Test.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.Alpha, null));
            Results.Add(FieldLevelTests.CharCountRange(this, 3, 9, false));
            // Membership is tested separately from length, so a value can fail the table check
            // while passing the other two.
            Results.Add(FieldLevelTests.ValueMemberOfTable<string>(this, AnsiPelsalioTables_2011.Table76));
        }

        #endregion FieldTests
    }
}

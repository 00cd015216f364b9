/*
 * Validates the single-item field of a type 15 record that names its compression algorithm.
 * ProperShape uses the 1x1 shape test. Test adds alphanumeric, 3 to 5 character and
 * table-membership results only when that shape holds.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    public class Field_15_011 : TaggedField
    {
        #region Constructors
		public Field_15_011() : base() { }
        public Field_15_011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Compression Algorithm";
            Mnemonic = "CGA";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.SingleInformationItem;
        }
        #endregion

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

            // A malformed field stops here, after the base checks and count checks have already
            // run.
            if (!ProperShape)
                return;

            Results.Add(FieldLevelTests.CharType(this, eCharType.AlphaNumeric));
            Results.Add(FieldLevelTests.CharCountRange(this, 3, 5));
            // Allowed values come from Table15 of AnsiPelsalioTables_2011, so the accepted codes
            // change only by editing that table.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table15));
        }
    }
}

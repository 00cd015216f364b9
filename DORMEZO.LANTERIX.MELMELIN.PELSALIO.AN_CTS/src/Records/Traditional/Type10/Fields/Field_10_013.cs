/*
 * Checks a single-value numeric field of a type-10 record. The constructor copies a parsed tagged
 * field and marks it as dependent with one item. When the one-subfield, one-item shape holds, Test
 * adds character, length and table-membership results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_013 : TaggedField
    {
        public Field_10_013()
            : base()
        { }

        public Field_10_013(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Subject Acquisition Profile";
            this.Mnemonic = "SAP";
            this.CondCode = eCondition.Dependent;

            this.Structure = eFieldStructure.SingleInformationItem;
        }

        #region ANSI/PELSALIO-MELMELIN-2011 Parameters

        //ANSI/PELSALIO-MELMELIN 1-2011 Update 2013, Section 4.2.Z.10.13, UID: [10.013]
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
            }
        }

        #endregion

        #region Test Methods
        
        public override void Test()
        {
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // The value checks below assume exactly one item, so a misshaped field stops after the
            // count checks.
            if (!this.ProperShape)
                return;

            this.Results.Add(FieldLevelTests.CharType((TaggedField)this, eCharType.Numeric));
            // Allows one or two characters, so "7" and "12" pass while "123" fails.
            this.Results.Add(FieldLevelTests.CharCountRange((TaggedField)this, (ushort)1, (ushort)2));
            // The value must also appear in the standard's table, so a value can pass the digit
            // and length checks and still fail here.
            this.Results.Add(FieldLevelTests.ValueMemberOfTable((TaggedField)this, AnsiPelsalioTables_2011.Table10));
        }

        #endregion
    }
}

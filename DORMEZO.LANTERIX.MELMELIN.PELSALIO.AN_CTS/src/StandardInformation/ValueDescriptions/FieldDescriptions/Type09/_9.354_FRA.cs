/*
 * Describes the two subfields of field 9.354 in a type 9 record for the 2011 standard. One is a
 * mandatory three-letter fraud type code tested against a 2011 table; the other is an optional
 * Unicode comment. Both share RecordType 9 and FieldNumber 354, and they differ in Mnemonic,
 * character rules, value test and condition code. Their constraint getters construct new objects
 * each time they are read.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>For the 2011 Standard, the _9.354=FRA of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the fraud type.</summary>
    public class Info_09_354_FRA_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // Alphabetic with both bounds at 3, so the code is exactly three letters. Compare
                // 9.352, which also has length 3 but allows digits.
                return new CharacterConstraints.CharacterConstraints(Minimum: 3, Maximum: 3,
                    CharacterType: new CharacterConstraints.CharacterTypes.Alphabetic());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                // Tests values against the 2011 fraud type assessment table, with the same two
                // true flags as the other table-backed fields here. The table's contents are
                // defined outside this class.
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.MemberOfTable<string>
                    (StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableEfsCodesForFraudTypeAssessments, true, true));
            }
        }
        public override string Mnemonic { get { return "FRA"; } }
        #endregion
        #region Attributes
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Fraud Type"; } }
        public override uint FieldNumber { get { return 354; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }

    /// <summary>For the 2011 Standard, the _9.354=CFD of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the comment.</summary>
    public class Info_09_354_CFD_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // Comment bounds of 1 and 200 match the ACM comment under 9.353.
                return new CharacterConstraints.CharacterConstraints(Minimum: 1, Maximum: 200,
                    CharacterType: new CharacterConstraints.CharacterTypes.Unicode());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque());
            }
        }
        public override string Mnemonic { get { return "CFD"; } }
        #endregion
        #region Attributes
        /// <summary>
        /// Optional, whereas FRA in the same field is Mandatory.
        /// </summary>
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Optional; } }
        public override string ContentDescription { get { return "Comment"; } }
        public override uint FieldNumber { get { return 354; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }
}

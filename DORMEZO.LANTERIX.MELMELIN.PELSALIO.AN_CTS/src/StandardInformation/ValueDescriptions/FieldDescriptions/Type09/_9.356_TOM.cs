/*
 * Describes the two subfields of field 9.356 in a type 9 record for the 2011 standard. One is a
 * mandatory matrix type code of one or two digits, checked against a 2011 table. The other is an
 * optional class description with Unicode bounds 1 and 1000. Unlike the other table-backed fields
 * here, the code is typed as a non-negative integer and its table is read as uint. Both classes
 * return new constraint objects from their getters and constants from their other members.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>For the 2011 Standard, the _9.356=TOM of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the type of matrix.</summary>
    public class Info_09_356_TOM_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // Numeric with bounds 1 and 2 allows at most two digits, so read as an integer the
                // code cannot exceed 99.
                return new CharacterConstraints.CharacterConstraints(Minimum: 1, Maximum: 2,
                    CharacterType: new CharacterConstraints.CharacterTypes.Numeric());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                // The uint generic argument matches eValueType.NonNegativeInteger, while the
                // string-typed fields pair MemberOfTable<string> with eValueType.String, so the
                // value type and table type must change together.
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.MemberOfTable<uint>
                    (StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableEfsCodesForTypesOfLatentMatrices, true, true));
            }
        }
        public override string Mnemonic { get { return "TOM"; } }
        #endregion
        #region Attributes
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Code"; } }
        public override uint FieldNumber { get { return 356; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }

    /// <summary>For the 2011 Standard, the _9.356=CLA of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the matrix class description.</summary>
    public class Info_09_356_CLA_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // Same Unicode bounds of 1 and 1000 as OSD under 9.355.
                return new CharacterConstraints.CharacterConstraints(Minimum: 1, Maximum: 1000,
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
        public override string Mnemonic { get { return "CLA"; } }
        #endregion
        #region Attributes
        /// <summary>
        /// Optional, while TOM in the same field is Mandatory.
        /// </summary>
        public override Enumerations.eCondition CondCode {get {return Enumerations.eCondition.Optional;} }
        public override string ContentDescription { get { return "Comment";} }
        public override uint FieldNumber { get { return 356; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }
}

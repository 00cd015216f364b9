/*
 * Describes the two subfields of field 9.355 in a type 9 record for the 2011 standard. One is a
 * mandatory substrate code of one or two alphanumeric characters, tested with MemberOfTable
 * against a 2011 table. The other is an optional free-text description of another substrate, with
 * Unicode bounds 1 and 1000. Mnemonic separates the two classes, since their record type and field
 * number are the same. Every constraint getter returns a newly built object.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>For the 2011 Standard, the _9.355=CLS of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the latent substrate.</summary>
    public class Info_09_355_CLS_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // Alphanumeric with bounds 1 and 2, so both one- and two-character codes meet the
                // character constraint. The value stays a string, unlike the Numeric TOM code
                // under 9.356.
                return new CharacterConstraints.CharacterConstraints(Minimum: 1, Maximum: 2,
                    CharacterType: new CharacterConstraints.CharacterTypes.Alphanumeric());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                // Table-backed check against the 2011 latent substrate codes, with both flags true
                // as in the other table lookups.
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.MemberOfTable<string>
                    (StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableEfsCodesForLatentSubstrates, true, true));
            }
        }
        public override string Mnemonic { get { return "CLS"; } }
        #endregion
        #region Attributes
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Mandatory; } }
        public override string ContentDescription { get { return "Code"; } }
        public override uint FieldNumber { get { return 355; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }

    /// <summary>For the 2011 Standard, the _9.355=OSD of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the other substrate.</summary>
    public class Info_09_355_OSD_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // 1000 is the largest maximum among these Type09 descriptions, shared with CLA
                // under 9.356.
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
        public override string Mnemonic { get { return "OSD"; } }
        #endregion
        #region Attributes
        /// <summary>
        /// Optional, whereas CLS is Mandatory.
        /// </summary>
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Optional; } }
        public override string ContentDescription { get { return "Comment"; } }
        public override uint FieldNumber { get { return 355; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }
}

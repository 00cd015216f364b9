using eValueType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.eValueType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    /// <summary>
    /// LPW, LPH, PHW and PHH share field 49 of record type 10 and have identical limits, and only
    /// the Mnemonic separates them. None derives from another, so a limit changed in one is not
    /// picked up by the others.
    /// </summary>
    public class Info_10_049_LPW_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 4, new Numeric()); } }
        /// <summary>
        /// Four digits cap the value at 9999, and the range adds the lower bound. So "0" is
        /// rejected here, while "10000" already fails the length check.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "9999")); } }

        public override string Mnemonic { get { return "LPW"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Lip Print Width"; } }
        public override uint FieldNumber { get { return 49; } }
        public override uint RecordType { get { return 10; } }
    }

    public class Info_10_049_PHH_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 4, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "9999")); } }

        public override string Mnemonic { get { return "PHH"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Philtrum Height"; } }
        public override uint FieldNumber { get { return 49; } }
        public override uint RecordType { get { return 10; } }
    }

    public class Info_10_049_PHW_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 4, new Numeric()); } }
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "9999")); } }

        public override string Mnemonic { get { return "PHW"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Philtrum Width"; } }
        public override uint FieldNumber { get { return 49; } }
        public override uint RecordType { get { return 10; } }
    }

    /// <summary>
    /// This is the upper-lip list form. The single-code form, Info_10_049_ULCL_Niem_2013, derives
    /// from this class and inherits its Mnemonic, field and record numbers.
    /// </summary>
    public class Info_10_049_ULCL_2013 : ValueDescriptions
    {
        /// <summary>
        /// The 19-character limit covers the whole list including separators, not each code on its
        /// own.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 19, new AlphabeticSpecial_An2K13(new byte[] { 60, 62, 124 })); } }
        /// <summary>
        /// The value is split on '|', and each piece must be a member of the cheiloscopic
        /// characterization table.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.String, new ListMemberOfTable<string>(AnsiPelsalioTables2013.TableCheiloscopicCharacterizationCodes, '|', true)); } }

        public override string Mnemonic { get { return "ULCL"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Upper Lip Characterization List"; } }
        public override uint FieldNumber { get { return 49; } }
        public override uint RecordType { get { return 10; } }
    }
}

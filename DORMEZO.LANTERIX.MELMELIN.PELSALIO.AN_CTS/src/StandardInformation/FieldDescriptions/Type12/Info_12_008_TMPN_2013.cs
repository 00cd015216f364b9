/*
 * Describes five subfields of record type 12, field 8, using the same pattern of constant
 * overrides as field 7. TMPN, TRDG and TTPC mirror OMPN, ORDG and OTPC in value type, code table
 * and character format, and differ only in mnemonic, description and field number. Keeping each
 * pair consistent therefore means editing both files. TSNC adds a string code checked against the
 * dental system table, and TSVT adds a text value under an Opaque test. Each constraint getter
 * returns a new object per read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    /// <summary>
    /// 12.008.101 Transmittal Morphology – Positional Numbering Code
    /// </summary>
    public class Info_12_008_TMPN_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Uses the same integer type and morphology positional numbering table as OMPN in
                // field 7.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(AnsiPelsalioTables2013.TableMorphologyPositionalNumberingCodes.TableData, false));
            }
        }

        public override string Mnemonic { get { return "TMPN"; } }

        /// <summary>
        /// Optional like OMPN; the other four field 8 subfields return Mandatory or Dependent.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        public override string ContentDescription { get { return "Transmittal Morphology – Positional Numbering Code"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 8; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }
        #endregion
    }

    /// <summary>
    /// 12.008.009 Transmittal Restoration Data Granularity Code
    /// </summary>
    public class Info_12_008_TRDG_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Restoration data granularity table, shared with ORDG.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(AnsiPelsalioTables2013.TableRestorationDataGranularityCodes.TableData, false));
            }
        }

        public override string Mnemonic { get { return "TRDG"; } }

        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        public override string ContentDescription { get { return "Transmittal Restoration Data Granularity Code"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 8; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly two Numeric characters, matching ORDG, so a value of 3 must be written
                // as 03 to meet the equal bounds of 2 and 2.
                return new CharacterConstraints(2, 2, new Numeric());
            }
        }
        #endregion
    }

    /// <summary>
    /// 12.008.019 Transmittal System Name Code
    /// </summary>
    public class Info_12_008_TSNC_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Typed as String rather than NonNegativeInteger, unlike the other coded
                // subfields. Its membership test names the dental system codes table.
                return new ValueConstraints(eValueType.String, new MemberOf(AnsiPelsalioTables2013.TableDentalSystemCodes.TableData, false));
            }
        }

        public override string Mnemonic { get { return "TSNC"; } }

        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        public override string ContentDescription { get { return "Transmittal System Name Code"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 8; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Between 3 and 6 characters from the Alphabetic_An2K13 class. A four-letter code
                // falls inside these bounds, while two or seven letters fall outside.
                return new CharacterConstraints(3, 6, new Alphabetic_An2K13());
            }
        }
        #endregion
    }

    /// <summary>
    /// 12.008.029 Transmittal System Version Text
    /// </summary>
    public class Info_12_008_TSVT_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque takes the place of the MemberOf test used by the coded subfields, so no
                // code table is named for this text. The length and Unicode class in CharFormat
                // are its only shown limits.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic { get { return "TSVT"; } }

        /// <summary>
        /// Dependent, the only such condition among the five field 8 subfields.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Dependent; } }

        public override string ContentDescription { get { return "Transmittal System Version Text"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 8; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Accepts 1 to 100 Unicode characters, a broader class than the Numeric and
                // Alphabetic_An2K13 sets of the coded subfields; a 101-character value exceeds the
                // upper bound.
                return new CharacterConstraints(1, 100, new Unicode());
            }
        }
        #endregion
    }

    /// <summary>
    /// 12.008.007 Transmittal Tooth Permanence Category Code
    /// </summary>
    public class Info_12_008_TTPC_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Reuses the tooth permanency table exactly as OTPC does.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(AnsiPelsalioTables2013.TableToothPermanencyCodes.TableData, false));
            }
        }

        public override string Mnemonic { get { return "TTPC"; } }

        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        public override string ContentDescription { get { return "Transmittal Tooth Permanence Category Code"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 8; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // One Numeric character, matching OTPC.
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }
        #endregion
    }
}

/*
 * Describes three subfields of record type 12, field 7, each as a ValueDescriptions subclass whose
 * overrides return constants or newly built constraint objects. A descriptor supplies two checks.
 * ValueConstraints pairs a value type with a MemberOf test against one of the 2013 code tables.
 * CharFormat sets lower and upper character counts and a character class. Both getters construct a
 * new object on every read, so no instance is shared between reads. The three classes share
 * RecordType 12 and FieldNumber 7 and differ in Mnemonic and ContentDescription.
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
    /// 12.007.001 Original Tooth Permanence Category Code
    /// </summary>
    public class Info_12_007_OTPC_2013 : ValueDescriptions
    {
        #region [Override]Methods

        /// <summary>
        /// Treats OTPC as a non-negative integer that must be in the tooth permanency code table.
        /// TTPC in field 8 uses this same table, so changing only one of the two checks lets those
        /// fields diverge.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(AnsiPelsalioTables2013.TableToothPermanencyCodes.TableData, false));
            }
        }

        public override string Mnemonic { get { return "OTPC"; } }

        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        public override string ContentDescription { get { return "Original Tooth Permanence Category Code"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 7; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Equal bounds of 1 and 1 allow exactly one Numeric character, so a one-digit code
                // such as 2 fits, while 12, two characters long, does not.
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }

        #endregion
    }

    /// <summary>
    /// 12.007.009 Original Restoration Data Granularity Code
    /// </summary>
    public class Info_12_007_ORDG_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Same value type as OTPC, but checked against the restoration data granularity
                // table, which TRDG in field 8 also uses.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(AnsiPelsalioTables2013.TableRestorationDataGranularityCodes.TableData, false));
            }
        }

        public override string Mnemonic { get { return "ORDG"; } }

        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        public override string ContentDescription { get { return "Original Restoration Data Granularity Code"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 7; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Bounds of 2 and 2 demand two Numeric characters, so 05 fits and a bare 5 does
                // not; this width differs from the one-character OTPC and OMPN.
                return new CharacterConstraints(2, 2, new Numeric());
            }
        }
        #endregion
    }

    /// <summary>
    /// 12.007.101 Original Morphology – Positional Numbering Code
    /// </summary>
    public class Info_12_007_OMPN_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOf(AnsiPelsalioTables2013.TableMorphologyPositionalNumberingCodes.TableData, false));
            }
        }

        public override string Mnemonic { get { return "OMPN"; } }

        /// <summary>
        /// Optional, whereas OTPC and ORDG return Mandatory; this is the only field 7 subfield here
        /// with that condition.
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        public override string ContentDescription { get { return "Original Morphology – Positional Numbering Code"; } }

        public override uint RecordType { get { return 12; } }

        /// <summary>
        /// All three descriptors return 12 and 7, so record and field number alone cannot tell them
        /// apart; Mnemonic is what separates them.
        /// </summary>
        public override uint FieldNumber { get { return 7; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1, new Numeric());
            }
        }
        #endregion
    }
}

/*
 * Describes four subfields of record type 12, field 10, plus a variant of one of them. Two
 * subfields tied to the recording date use a Complex value test instead of a table, so the only
 * shape shown for them is in CharFormat. The tooth ID is checked against a table of designations,
 * and the encoding text is Opaque. Info_12_010_TDRR_Niem_2013 inherits everything from the
 * accuracy range descriptor except its character format. Code choosing between the two therefore
 * gets the same value rules but different length limits.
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
    /// 12.010.001 Tooth Data - Date of Recording
    /// </summary>
    public class Info_12_010_TDR_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Complex is used here instead of MemberOf or Opaque. Together with CharFormat
                // below, the only limit shown on this text is eight Numeric characters.
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }

        public override string Mnemonic { get { return "TDR"; } }

        public override eCondition CondCode { get { return eCondition.Dependent; } }

        public override string ContentDescription { get { return "Tooth Data - Date of Recording"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 10; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Equal bounds of 8 fix the length, so an eight-digit value fits while seven or
                // nine digits do not.
                return new CharacterConstraints(8, 8, new Numeric());
            }
        }
        #endregion
    }

    /// <summary>
    /// 12.010.029 Tooth Data - Date of Recording Estimated Accuracy Range
    /// </summary>
    public class Info_12_010_TDRR_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }

        public override string Mnemonic { get { return "TDRR"; } }

        public override eCondition CondCode { get { return eCondition.Dependent; } }

        public override string ContentDescription { get { return "Tooth Data - Date of Recording Estimated Accuracy Range"; } }

        public override uint FieldNumber { get { return 10; } }

        public override uint RecordType { get { return 12; } }

        /// <summary>
        /// Two to nine Alphanumeric_An2K13 characters; the Niem subclass below replaces these
        /// bounds.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(2, 9, new Alphanumeric_An2K13()); } }
        #endregion
    }

    /// <summary>
    /// Inherits ValueConstraints, Mnemonic, condition, description, record type and field number
    /// from TDRR unchanged, so any edit to those in the base class reaches this variant too.
    /// </summary>
    public class Info_12_010_TDRR_Niem_2013 : Info_12_010_TDRR_2013
    {
        /// <summary>
        /// Raises the lower bound from 2 to 3 and passes null as the maximum. A two-character value
        /// that fits the base descriptor fails here, and values longer than nine characters meet no
        /// numeric cap.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(3, null, new Alphanumeric_An2K13()); } }
    }

    /// <summary>
    /// 12.010.005 Tooth ID
    /// </summary>
    public class Info_12_010_TID_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Declared as NonNegativeInteger but tested with MemberOfTable<string> over
                // FigureDigitalDesignationOfTheTeeth. It uses the same generic table test and
                // true, true flags as HARC in field 9.
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTable<string>(AnsiPelsalioTables2013.FigureDigitalDesignationOfTheTeeth, true, true));
            }
        }

        public override string Mnemonic { get { return "TID"; } }

        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        public override string ContentDescription { get { return "Tooth ID"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 10; } }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly two Numeric characters, so a single-digit designation needs a leading
                // zero, for example 08 rather than 8.
                return new CharacterConstraints(2, 2, new Numeric());
            }
        }
        #endregion
    }

    /// <summary>
    /// 12.010.009 Tooth Data - Original System Data Encoding Text
    /// </summary>
    public class Info_12_010_TOET_2013 : ValueDescriptions
    {
        #region [Override]Methods

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque with a Dependent condition, the same pairing as TSVT and HADT.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic { get { return "TOET"; } }

        public override eCondition CondCode { get { return eCondition.Dependent; } }

        public override string ContentDescription { get { return "Tooth Data - Original System Data Encoding Text"; } }

        public override uint RecordType { get { return 12; } }

        public override uint FieldNumber { get { return 10; } }

        /// <summary>
        /// Null maximum as in HADT, so only the minimum of one Unicode character is stated.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, null, new Unicode()); } }
        #endregion
    }

}

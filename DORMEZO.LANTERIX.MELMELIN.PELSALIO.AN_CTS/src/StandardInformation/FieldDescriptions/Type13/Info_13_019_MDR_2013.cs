/*
 * Describes mandatory field 19 of record type 13, MDR, the means of determining resolution. It
 * allows 1 to 9 characters from the AlphanumericSpecial_An2K13 set extended with the hyphen. The
 * value must be a string entry of the 2013 table of means of determining resolution in
 * AnsiPelsalioTables2013. It shares field number 19 with KSL and KSU but, unlike them, is
 * Mandatory.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{
    /// <summary>
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2013 - MDR
    /// </summary>
    public class Info_13_019_MDR_2013 : ValueDescriptions
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // 45 is the ASCII hyphen, passed as a byte in the same way KSL passes the period.
                byte[] additionalChars = new byte[1] { 45 };// hyphen
                // The limit of 9 characters bounds every table entry that can pass, so an entry
                // longer than nine added to the table could never meet this rule.
                return new CharacterConstraints(1, 9, new AlphanumericSpecial_An2K13(additionalChars));
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            // Reads the 2013 tables, whereas FGP in this record type reads the 2011 ones. The
            // table is keyed by string, matching eValueType.String.
            get
            {
                // value must belong to table
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2013.TableMeansOfDeterminingResolution, true, true));
            }
        }

        /// <summary>
        /// Get the mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "MDR";
            }
        }

        /// <summary>
        /// Get condition code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, while KSL and KSU at the same field number are Dependent.
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Get the description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Means of Determining Resolution";
            }
        }

        /// <summary>
        /// Field 19, shared with KSL and KSU.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 19; }
        }


        public override uint RecordType
        {
            get { return 13; }
        }
    }
}

/*
 * Describes the TIE field, number 19 of record type 20, as a Mandatory String of exactly 12
 * characters drawn from digits plus ':' and '.'. The value must also match a regular expression
 * read from RegExDataFormatTests. The character rule fixes the length and alphabet, and the regex
 * fixes where each separator and digit may stand. TIS returns the same record and field numbers
 * with the same character rule, and differs in its mnemonic, its description and the regex members
 * it reads.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20
{
    /// <summary>
    /// Type-20 TIE
    /// </summary>
    public class Info_20_019_TIE_2011 : ValueDescriptions
    {
        public Info_20_019_TIE_2011() : base()
        { }
        /// <summary>
        /// Allow Leading Zeros:  True
        /// </summary>
        public override bool AllowLeadingZeros
        {
            // Returns true; the first two-digit group of the time layout can begin with 0.
            get { return true; }
        }
        /// <summary>
        /// Character Format:
        ///  Min: 12
        ///  Max: 12
        ///  Type: N/A
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get 
            {
                // Twelve is the length of the layout in the summary's pattern: three two-digit
                // groups, two colons, a dot and three digits, so 2+1+2+1+2+1+3 = 12.
                // NumericSpecial receives the bytes of ':' and '.' as the characters allowed
                // besides digits.
                return new CharacterConstraints
                    (12, 12, new NumericSpecial(new Byte[] { (byte)':', (byte)'.' }));
            }
        }
        /// <summary>
        /// Condition: M on this entry...
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // The getter returns Mandatory with no condition attached, so TIE is required wherever
            // this description applies.
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }
        /// <summary>
        /// ContentDescription: Time Index End
        /// </summary>
        public override string ContentDescription
        {
            get { return "Time Index End"; }
        }
        /// <summary>
        /// Field Number: 19
        /// </summary>
        public override uint FieldNumber
        {
            get { return 19; }
        }
        /// <summary>
        /// Mnemonic: TIE
        /// </summary>
        public override string Mnemonic
        {
            get { return "TIE"; }
        }
        /// <summary>
        /// Record Type: 20
        /// </summary>
        public override uint RecordType
        {
            get { return 20; }
        }
        /// <summary>
        /// FieldValueSpec: ANP
        /// REGEX: [^0-5][0-9]:[^0-5][0-9]:[^0-5][0-9]\.[0-9][0-9][0-9]
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get 
            {
                // A new RegExDataFormatTests is created on every read just to fetch this field's
                // pattern and description; no other member of it is used here.
                RegExDataFormatTests tester = new RegExDataFormatTests();

                // The pattern and its description text go into RegEx together, and the TIE members
                // are read rather than the TIS ones, even though the summaries show the same
                // pattern.
                return new ValueConstraints
                    (Library_AN.Values.eValueType.String,
                    new RegEx(tester.regex_20_019_TIE, 
                    tester.desc_20_019_TIE));
            }
        }
    }
}

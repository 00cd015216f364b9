/*
 * Describes the TIS field, whose content description reads Time Index Start, as field 19 of record
 * type 20: a Mandatory String of exactly 12 characters made of digits, ':' and '.', which must
 * also match a pattern read from RegExDataFormatTests. It mirrors TIE in every rule and differs
 * only in mnemonic, description and the regex members fetched. Length, alphabet and pattern are
 * separate checks, so a value can meet one and still fail another.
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
    /// Type-20 TIS
    /// </summary>
    public class Info_20_019_TIS_2011 : ValueDescriptions
    {
        public Info_20_019_TIS_2011() : base()
        {
            
        }
        /// <summary>
        /// Allow Leading Zeros: True
        /// </summary>
        public override bool AllowLeadingZeros
        {
            // Returns true, so a leading 0, as in a first group of "00", is admitted by this
            // setting.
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
                // Exactly 12 characters: two digits, colon, two digits, colon, two digits, dot and
                // three digits add up to 2+1+2+1+2+1+3 = 12. An 11- or 13-character value fails
                // before any pattern is tried, and ':' and '.' are the only non-digit bytes given
                // to NumericSpecial.
                return new CharacterConstraints
                    (12,12,new NumericSpecial(new Byte[]{(byte)':',(byte)'.'}));
            }
        }
        /// <summary>
        /// Condition: M
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // Mandatory is a constant here, the same as for TIE.
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }
        /// <summary>
        /// ContentDescription: Time Index Start
        /// </summary>
        public override string ContentDescription
        {
            get { return "Time Index Start"; }
        }
        /// <summary>
        /// Field Number: 19
        /// </summary>
        public override uint FieldNumber
        {
            get { return 19; }
        }
        /// <summary>
        /// Mnemonic: TIS
        /// </summary>
        public override string Mnemonic
        {
            get { return "TIS"; }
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
                // The tester instance exists only for the duration of this getter and supplies the
                // regex and its description.
                RegExDataFormatTests tester = new RegExDataFormatTests();

                // regex_20_019_TIS and desc_20_019_TIS are passed as a pair; using the TIE members
                // here would tie this field to that field's pattern and message.
                return new ValueConstraints
                    (Library_AN.Values.eValueType.String,
                    new RegEx(tester.regex_20_019_TIS,tester.desc_20_019_TIS));
            }
        }
    }
}

/*
 * Describes dependent field 19 of record type 13, KSL, a known scale length given as a decimal.
 * The characters are limited to the NumericSpecial set plus the period, and the value must match a
 * regular expression held by RegExTests. Field number 19 is also used by KSU and MDR, so the
 * mnemonic is what separates these three descriptions.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{
    /// <summary>
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2013 - KSL
    /// </summary>
    public class Info_13_019_KSL_2013 : ValueDescriptions
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The extra character is given as its byte code. 46 is the ASCII period, which
                // lets a decimal such as "12.5" pass the character check.
                byte[] additionalChars = new byte[1] { 46 };// period
                // At most six characters are allowed, so "1234.5" fits and "12345.6" does not.
                return new CharacterConstraints(1, 6, new NumericSpecial(additionalChars));
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                RegExTests regexTest = new RegExTests();
                // The pattern and its description both come from one RegExTests instance made
                // here. They are read by member name, so renaming either member there breaks this
                // getter at compile time.
                return new ValueConstraints(eValueType.Decimal, new RegEx(regexTest.regex_13_019_KSL, regexTest.desc_13_019_KSL));
            }
        }

        /// <summary>
        /// Get the mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "KSL";
            }
        }

        /// <summary>
        /// Get condition code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Dependent, as is its companion KSU.
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Get the description
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Known Scale Length";
            }
        }

        /// <summary>
        /// Field 19 is shared with KSU and MDR.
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

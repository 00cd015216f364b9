/*
 * Describes dependent field 19 of record type 13, KSU, the unit for the known scale length. The
 * value must be one of two two-letter codes, and the character rules accept exactly two alphabetic
 * characters. It shares field number 19 with KSL and MDR.
 */
using System.Collections.Generic;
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
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2013 - KSU
    /// </summary>
    public class Info_13_019_KSU_2013 : ValueDescriptions
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Minimum and maximum are both 2, matching the length of each allowed code.
                return new CharacterConstraints(2, 2, new Alphabetic());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Only "IN" and "MM" are listed, in upper case. A further unit would have to be
                // two letters long to meet the character rule as well.
                List<string> validList = new List<string>(){"IN", "MM"};
                return new ValueConstraints(eValueType.String, new MemberOf(validList, false));
            }
        }

        /// <summary>
        /// Get the mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "KSU";
            }
        }

        /// <summary>
        /// Get condition code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Dependent, as KSL is.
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
                return "Known Scale Units";
            }
        }

        /// <summary>
        /// Same field number as KSL and MDR; the mnemonic KSU is what tells this description apart.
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

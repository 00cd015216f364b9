/*
 * Describes mandatory field 11 of record type 13, CGA, whose value must be one of four compression
 * names. The character rules allow 3 to 5 alphanumeric characters. The value rules check
 * membership in a list that is rebuilt on every read of ValueConstraints.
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
    /// Information holder for ANSI/PELSALIO-MELMELIN 1-2011 - CGA
    /// </summary>
    public class Info_13_011_CGA_2011 : ValueDescriptions
    {
        /// <summary>
        /// Get the character constraints
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // 3 and 5 match the list below. The shortest entry, "PNG", has three characters,
                // the longest, "JPEGL", has five, and "NONE" and "JP2L" have four.
                return new CharacterConstraints(3, 5, new Alphanumeric());
            }
        }

        /// <summary>
        /// Get the value format constraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Entries are written in upper case. Any new entry also has to fit the 3-to-5
                // alphanumeric character rule above, or no value could satisfy both checks.
                List<string> validList = new List<string>() { "NONE", "JPEGL", "JP2L", "PNG" };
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
                return "CGA";
            }
        }

        /// <summary>
        /// Get condition code
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                // Mandatory, in contrast to RSF, KSL and KSU of the same record type, which are
                // Dependent.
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
                return "Compression Algorithm";
            }
        }

        /// <summary>
        /// In C# the literal 011 is plain decimal 11; a leading zero does not make it octal.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 011; }
        }

        public override uint RecordType
        {
            get { return 13; }
        }

    }
}

/*
 * Describes the IPT field, number 16 of record type 20, as a Mandatory String of 1 to 15
 * characters from the set the summary calls ASCII - Printable, checked by an Opaque value test.
 * IPT, NOP and RSP all return record 20 and field 16, and each sets its own condition and rules.
 * The getters keep no state and build their constraint objects anew on each read.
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
    /// Type-20 IPT
    /// </summary>
    public class Info_20_016_IPT_2011 : ValueDescriptions
    {
        public Info_20_016_IPT_2011() : base()
        { }
        /// <summary>
        /// Character Format:
        ///  Min:  1
        ///  Max: 15
        ///  Type: ASCII - Printable
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get 
            {
                // AsciiPrintable replaces the Unicode set used by FDN and FTY, so a value needs
                // both a length of 1 to 15 and characters within that set. A 16-character value
                // fails on length even if every character is allowed.
                return new CharacterConstraints
                    (1, 15, new AsciiPrintable());
            }
        }
        /// <summary>
        /// Condition: M
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // Mandatory is returned unconditionally, unlike the Dependent NOP that shares field
            // number 16.
            get { return Library_AN.Enumerations.eCondition.Mandatory; }
        }
        /// <summary>
        /// ContentDescription: public File Reference Pointer
        /// </summary>
        public override string ContentDescription
        {
            get { return "public File Reference Pointer"; }
        }
        /// <summary>
        /// Field Number: 16
        /// </summary>
        public override uint FieldNumber
        {
            get { return 16; }
        }
        /// <summary>
        /// Mnemonic: IPT
        /// </summary>
        public override string Mnemonic
        {
            get { return "IPT"; }
        }
        /// <summary>
        /// Record Type: 20
        /// </summary>
        public override uint RecordType
        {
            get { return 20; }
        }
        /// <summary>
        /// FieldValueSpec: A...
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is typed as String, so no numeric parsing applies even though the
                // field reads as a reference pointer.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
    }
}

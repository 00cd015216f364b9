/*
 * Declares the mandatory Type-18 field 9 entry with mnemonic PMS, whose value is limited to a
 * fixed two-item list rather than left opaque. The ValueDescriptions base receives constants for
 * number, record type, label and condition, plus freshly built character and value constraint
 * objects on each read.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Info_18_009_PMS_2011 Class. Provides value description information for the Pedigree Member Status (PMS), Type-18, Field-9 field.
    /// </summary>
    public class Info_18_009_PMS_2011 : ValueDescriptions
    {
        /// <summary>
        /// CharFormat
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Bounds 1 and 1 with an Alphabetic type match the single-letter members "K" and "U"
            // listed below, so adding a longer code to the list would also need these bounds
            // changed.
            get { return new CharacterConstraints(1, 1, new Alphabetic()); }
        }

        /// <summary>
        /// CondCode
        /// </summary>
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get { return "Pedigree Member Status"; }
        }

        /// <summary>
        /// FieldNumber
        /// </summary>
        public override uint FieldNumber
        {
            get { return 9; }
        }

        /// <summary>
        /// Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get { return "PMS"; }
        }

        /// <summary>
        /// RecordType
        /// </summary>
        public override uint RecordType
        {
            get { return 18; }
        }

        /// <summary>
        /// ValueConstraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            // A new List holding exactly "K" and "U" is created on every read, so altering one
            // returned list does not affect later reads; the false flag is passed to MemberOf
            // unchanged.
            get { return new ValueConstraints(eValueType.String, new MemberOf(new List<string> { "K", "U" }, false)); }
        }
    }
}

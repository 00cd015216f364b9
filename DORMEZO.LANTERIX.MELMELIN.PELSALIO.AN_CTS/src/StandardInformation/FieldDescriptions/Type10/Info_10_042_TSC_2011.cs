/*
 * Describes one field for validation: a value passes only if it fits the letter format and is a
 * member of the tattoo subclass table. Each property returns a literal or builds a new constraint
 * object on every read, so the class keeps no state and its members can be read in any order. The
 * 2013 class inherits everything here except the table.
 */
using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    /// <summary>
    /// Type 10 field 42, tattoo subclass, with a fixed record type and field number.
    /// </summary>
    public class Info_10_042_TSC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Nothing to set, because the record type and field number are literals in their getters.
        /// </summary>
        public Info_10_042_TSC_2011() { }

        public override CharacterConstraints CharFormat
        {
            // Lengths of 3 through 11 letters are allowed, so a two-letter or twelve-letter code
            // fails the format.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(3, 11, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Alphabetic()); }
        }

        /// <summary>
        /// The string value type means codes are compared as text, unlike the tiered markup field,
        /// which uses a positive-integer table.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            // Checked against the subclass list of the 2011 tattoo table. The 2013 subclass swaps
            // only this table.
            get { return new ValueConstraints(eValueType.String, new ValueTests.MemberOfTable<string>(AnsiPelsalioTables2011.TableTattooClassesAndSubclassesSubClasses, true, true)); }
        }

        public override string Mnemonic
        {
            get { return "TSC"; }
        }

        public override eCondition CondCode
        {
            // Dependent here, while the type 10 image data description reports Mandatory.
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Tattoo Subclass"; }
        }

        public override uint FieldNumber
        {
            // Fixed at 42 rather than taken from a constructor, so every instance and the 2013
            // subclass report the same number.
            get { return 42; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}

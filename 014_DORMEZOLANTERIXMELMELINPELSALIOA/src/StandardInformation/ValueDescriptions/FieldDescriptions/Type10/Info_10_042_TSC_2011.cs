using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
    /// <summary>
    /// Type 10 field 42, tattoo subclass, with a fixed record type and field number.
    /// </summary>
    public class Info_10_042_TSC_2011 : ValueDescriptions
    {
        public Info_10_042_TSC_2011() { }

        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            // Lengths of 3 through 11 letters are allowed, so a two-letter or twelve-letter code
            // fails the format.
            get { return new DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints(3, 11, new StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes.Alphabetic()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // Checked against the subclass list of the 2011 tattoo table. The 2013 subclass swaps
            // only this table.
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new ValueConstraints.ValueTests.MemberOfTable<string>(AnsiPelsalioTables2011.TableTattooClassesAndSubclassesSubClasses, true, true)); }
        }

        public override string Mnemonic
        {
            get { return "TSC"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }

        public override string ContentDescription
        {
            get { return "Tattoo Subclass"; }
        }

        public override uint FieldNumber
        {
            get { return 42; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}

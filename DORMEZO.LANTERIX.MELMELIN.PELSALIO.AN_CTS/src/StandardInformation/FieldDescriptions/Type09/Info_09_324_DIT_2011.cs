/*
 * Describes field 324 of record type 9, mnemonic DIT, for the 2011 standard through fixed
 * overrides of ValueDescriptions, and its value is a string checked against a 2011 table reached
 * through the static import on this line.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using Enumerations = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using Values = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Complete field description of the Type-09 2011 ANSI/PELSALIO Standard DIT Field
    /// </summary>
    public class Info_09_324_DIT_2011 : ValueDescriptions
    {
        /// <summary>
        /// Each read returns a new constraint object; characters are limited to alphabetic, with
        /// numeric arguments 4 and 9 rather than the 1 and 1 used by CPM.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(4, 9, new Alphabetic()); } }

        /// <summary>
        /// Optional, while DFC and DFP, which share field number 324, are Dependent.
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode { get { return Library_AN.Enumerations.eCondition.Optional; } }

        public override string ContentDescription { get { return "Distinctive Feature Type"; } }

        /// <summary>
        /// Field number 324 is shared with the DFC and DFP descriptions, which differ only in
        /// mnemonic and their other overrides.
        /// </summary>
        public override uint FieldNumber { get { return 324; } }

        /// <summary>
        /// The mnemonic that is used to refer to this field in both interactions with this software package and the ANSI/PELSALIO Standard
        /// </summary>
        public override string Mnemonic { get { return "DIT"; } }

        public override uint RecordType { get { return 9; } }

        /// <summary>
        /// The table of distinctive feature types comes through the static AnsiPelsalioTableListing
        /// import, and this file has no 2013 subclass that overrides it.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(Values.eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsTypesOfDistinctiveFeatures, true, true)); } }
    }
}

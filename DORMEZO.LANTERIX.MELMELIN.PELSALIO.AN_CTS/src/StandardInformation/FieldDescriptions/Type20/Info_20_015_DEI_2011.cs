/*
 * Describes the DEI field, number 15 of record type 20, as 1 to 1000 Unicode characters whose
 * presence is Dependent and whose value is a String under an Opaque test. The FTY description
 * returns the same record and field numbers, so its mnemonic, condition and constraints are what
 * set the two apart. Each getter returns a constant or a newly built object, and the class keeps
 * no state.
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
    /// Type-20 DEI
    /// </summary>
    public class Info_20_015_DEI_2011 : ValueDescriptions
    {
        public Info_20_015_DEI_2011() : base()
        { }
        /// <summary>
        /// Character Format:
        ///  Min:   1
        ///  Max: 1000
        ///  Type: N/A
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The 1000-character cap is five times the 200 allowed for FDN and EFR. A value of
                // 1001 characters breaks it, and an empty value breaks the minimum of 1.
                return new CharacterConstraints
                    (1, 1000, new Unicode());
            }
        }
        /// <summary>
        /// Condition: C
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // Dependent is returned in every case; which other field decides whether DEI must
            // appear is not worked out in this getter.
            get { return Library_AN.Enumerations.eCondition.Dependent; }
        }
        /// <summary>
        /// ContentDescription: Decoding Instructions
        /// </summary>
        public override string ContentDescription
        {
            get { return "Decoding Instructions"; }
        }
        /// <summary>
        /// Field Number: 15
        /// </summary>
        public override uint FieldNumber
        {
            get { return 15; }
        }
        /// <summary>
        /// Mnemonic: DEI
        /// </summary>
        public override string Mnemonic
        {
            get { return "DEI"; }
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
                // The Opaque test places no pattern or range on the value, unlike the regex used
                // for TIE and TIS.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
    }
}

/*
 * Describes the MFG field, content description Device Manufacturer, as field 6 of record type 21,
 * with the same rules as MAK, MOD, SER and TYP: a Dependent String of 1 to 500 Unicode characters
 * checked by an Opaque test. Only the mnemonic and the description set it apart from those four.
 * Nothing is cached, so each read of CharFormat or ValueConstraints returns a new object.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type21
{
    /// <summary>
    /// Type-21 MFG
    /// </summary>
    public class Info_21_006_MFG_2013  : ValueDescriptions
    {
        #region Constructors
        public Info_21_006_MFG_2013() : base()
        { }
        #endregion //Constructors
        #region Public Methods
        /// <summary>
        /// Character Format:
        ///  Min:   1
        ///  Max: 500
        ///  Type: Unicode
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get 
            {
                // The character set is Unicode, so no narrower class, such as printable ASCII,
                // limits which characters appear.
                Unicode set = new Unicode();
                // With a minimum of 1 and a maximum of 500, a 500-character manufacturer name fits
                // exactly and one more character breaks the rule.
                CharacterConstraints constraints =
                    new CharacterConstraints(1, 500, set);

                return constraints;
            }
        }
        /// <summary>
        /// Condition: Conditional
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // The condition is Dependent for every read, with no input that could change it.
            get { return Library_AN.Enumerations.eCondition.Dependent; }
        }
        /// <summary>
        /// Content Description: Device Manufacturer
        /// </summary>
        public override string ContentDescription
        {
            get { return "Device Manufacturer"; }
        }
        /// <summary>
        /// Field Number: 6
        /// </summary>
        public override uint FieldNumber
        {
            get { return 6; }
        }
        /// <summary>
        /// Mnemonic: MFG
        /// </summary>
        public override string Mnemonic
        {
            // "MFG" is one of six mnemonics returned for record 21, field 6 (COM, MAK, MFG, MOD,
            // SER, TYP), so the field number alone does not identify this description.
            get { return "MFG"; }
        }
        /// <summary>
        /// Record Type: 21
        /// </summary>
        public override uint RecordType
        {
            get { return 21; }
        }
        /// <summary>
        /// FieldValueSpec: A...
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // A String value under an Opaque test; no pattern is imposed on the manufacturer
                // text.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
        #endregion //Public Methods
    }
}

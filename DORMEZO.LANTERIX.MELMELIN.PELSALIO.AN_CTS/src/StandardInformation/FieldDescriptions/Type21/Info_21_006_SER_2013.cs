/*
 * Describes the SER field, content description Device Serial Number, as field 6 of record type 21:
 * a Dependent String of 1 to 500 Unicode characters under an Opaque value test. Although it holds
 * a serial number, the value is typed as String, so no integer parsing or range check applies. Its
 * rules match MAK, MFG, MOD and TYP, and only its mnemonic and description differ. The getters
 * store nothing between reads.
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
    /// Info_21_006_SER_2013
    /// </summary>
    public class Info_21_006_SER_2013  : ValueDescriptions
    {
        #region Constructors
        public Info_21_006_SER_2013() : base()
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
                // A fresh Unicode set is made per read and owned by the constraint it is passed
                // to.
                Unicode set = new Unicode();
                // Lengths 1 to 500 are accepted; a one-character serial passes, and a
                // 501-character one fails on length.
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
            // Dependent for every read; nothing in the record is examined here.
            get { return Library_AN.Enumerations.eCondition.Dependent; }
        }
        /// <summary>
        /// Content Description: Device Serial Number
        /// </summary>
        public override string ContentDescription
        {
            get { return "Device Serial Number"; }
        }
        /// <summary>
        /// Field Number: 6
        /// </summary>
        public override uint FieldNumber
        {
            get { return 6; }
        }
        /// <summary>
        /// Mnemonic: SER
        /// </summary>
        public override string Mnemonic
        {
            // "SER" sits with five other mnemonics on record 21, field 6, so the mnemonic is what
            // separates this description from them.
            get { return "SER"; }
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
                // String plus Opaque: leading zeros or letters in a serial number raise no
                // value-type objection here, since no numeric type is set.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
        #endregion //Public Methods
    }
}

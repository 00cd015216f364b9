/*
 * Describes the MOD field, content description Device Model, as field 6 of record type 21: a
 * Dependent String of 1 to 500 Unicode characters with an Opaque value test. The rules repeat
 * those of MAK, MFG, SER and TYP value for value, so keeping them in line means editing each
 * class. The class keeps no state, and the constraint getters allocate new objects every time.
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
    /// Info_21_006_MOD_2013
    /// </summary>
    public class Info_21_006_MOD_2013  : ValueDescriptions
    {
        #region Constructors
        public Info_21_006_MOD_2013() : base()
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
                // The Unicode set is built first and passed in, rather than created inline as the
                // record 20 classes do.
                Unicode set = new Unicode();
                // Bounds 1 and 500 are inclusive by the summary's Min and Max: a model of 0
                // characters or 501 characters is outside them.
                CharacterConstraints constraints =
                    new CharacterConstraints(1, 500,set);

                return constraints;
            }
        }
        /// <summary>
        /// Condition: Conditional
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // Dependent, the same for every read.
            get { return Library_AN.Enumerations.eCondition.Dependent; }
        }
        /// <summary>
        /// Content Description: Device Model
        /// </summary>
        public override string ContentDescription
        {
            get { return "Device Model"; }
        }
        /// <summary>
        /// Field Number: 6
        /// </summary>
        public override uint FieldNumber
        {
            get { return 6; }
        }
        /// <summary>
        /// Mnemonic: MOD
        /// </summary>
        public override string Mnemonic
        {
            // "MOD" and "Device Model" are the only answers that differ from MAK, MFG, SER and
            // TYP.
            get { return "MOD"; }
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
                // The value is typed as String with an Opaque test, so no numeric reading is made
                // even if the model text is made of digits.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
        #endregion //Public Methods
    }
}

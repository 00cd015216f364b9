/*
 * Describes the COM field of record type 21, field 6, as a Dependent String of at least one
 * Unicode character with no upper length limit, checked by an Opaque value test. MAK, MFG, MOD,
 * SER and TYP also return record 21 and field 6, but cap their length at 500. COM differs from
 * them in passing no maximum. The getters keep no state, and each read of a constraint property
 * builds new objects.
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
    /// Type-21 COM
    /// </summary>
    public class Info_21_006_COM_2013  : ValueDescriptions
    {
        #region Constructors
        public Info_21_006_COM_2013() : base()
        { }
        #endregion //Constructors
        #region Public Methods
        /// <summary>
        /// Character Format:
        ///  Min:  1
        ///  Max:  Unlimited
        ///  Type: Unicode
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get 
            {
                // The character set and the constraint are built as two steps before being
                // returned, and a fresh Unicode object is made on every read.
                Unicode set = new Unicode();
                // null is passed for the maximum, matching the summary's Unlimited. Only the
                // minimum of 1 is given as a number, so an empty value is the case the length rule
                // excludes.
                CharacterConstraints constraints =
                    new CharacterConstraints(1, null, set);

                return constraints;
            }
        }
        /// <summary>
        /// Condition: Conditional
        /// </summary>
        public override Library_AN.Enumerations.eCondition CondCode
        {
            // Dependent is returned regardless of what else the record holds.
            get { return Library_AN.Enumerations.eCondition.Dependent; }
        }
        /// <summary>
        /// ContentDescription: Comments
        /// </summary>
        public override string ContentDescription
        {
            get { return "Comments"; }
        }
        /// <summary>
        /// Field Number: 6
        /// </summary>
        public override uint FieldNumber
        {
            get { return 6; }
        }
        /// <summary>
        /// Mnemonic: COM
        /// </summary>
        public override string Mnemonic
        {
            get { return "COM"; }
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
                // The value type is String with an Opaque test, so long free text is constrained
                // only through CharFormat and this test.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
        #endregion //Public Methods
    }
}

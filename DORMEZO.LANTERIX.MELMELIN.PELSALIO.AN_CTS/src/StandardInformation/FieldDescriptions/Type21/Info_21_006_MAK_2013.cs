/*
 * Describes the MAK field, content description Device Make, as field 6 of record type 21: a
 * Dependent String of 1 to 500 Unicode characters under an Opaque value test. MFG, MOD, SER and
 * TYP return the same numbers and the same rules, so among them only the mnemonic and the content
 * description differ. COM shares the numbers but has no maximum length. Every getter is stateless.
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
    /// Type-21 MAK
    /// </summary>
    public class Info_21_006_MAK_2013  : ValueDescriptions
    {
        #region Constructors
        public Info_21_006_MAK_2013() : base()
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
                // A new Unicode set is created on each read and handed to the constraint below.
                Unicode set = new Unicode();
                // Min 1 and Max 500: "x" is the shortest accepted value, 500 characters the
                // longest, and 501 characters fail the length rule.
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
            // Dependent is fixed here, the same as for the other field 6 descriptions of record
            // 21.
            get { return Library_AN.Enumerations.eCondition.Dependent; }
        }
        /// <summary>
        /// Content Description: Device Make
        /// </summary>
        public override string ContentDescription
        {
            get { return "Device Make"; }
        }
        /// <summary>
        /// Field Number: 6
        /// </summary>
        public override uint FieldNumber
        {
            get { return 6; }
        }
        /// <summary>
        /// Mnemonic: MAK
        /// </summary>
        public override string Mnemonic
        {
            // The mnemonic "MAK", together with the content description, is the answer that
            // differs from MFG, MOD, SER and TYP, whose other properties return the same values.
            get { return "MAK"; }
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
                // Opaque test with String type, identical to the other field 6 descriptions of
                // record 21.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
        #endregion //Public Methods
    }
}

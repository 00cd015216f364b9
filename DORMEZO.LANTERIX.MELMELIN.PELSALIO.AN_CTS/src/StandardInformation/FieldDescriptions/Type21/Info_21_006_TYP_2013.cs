/*
 * Describes the TYP field, content description Type of Device, as field 6 of record type 21: a
 * Dependent String of 1 to 500 Unicode characters checked by an Opaque test. It is one of six
 * descriptions returning record 21 and field 6. It shares all rules with MAK, MFG, MOD and SER,
 * while COM alone has no upper length limit. Each getter returns a constant or a new object, and
 * no state is kept.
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
    /// Type-21 TYP
    /// </summary>
    public class Info_21_006_TYP_2013  : ValueDescriptions
    {
        #region Constructors
        public Info_21_006_TYP_2013() : base()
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
                // The Unicode set is created anew for each read of CharFormat.
                Unicode set = new Unicode();
                // A minimum of 1 and a maximum of 500: an empty device type fails, and a
                // 500-character one is the longest that passes.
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
            // Dependent is a constant here; the getter takes no inputs.
            get { return Library_AN.Enumerations.eCondition.Dependent; }
        }
        /// <summary>
        /// Content Description: Type of Device
        /// </summary>
        public override string ContentDescription
        {
            get { return "Type of Device"; }
        }
        /// <summary>
        /// Field Number: 6
        /// </summary>
        public override uint FieldNumber
        {
            get { return 6; }
        }
        /// <summary>
        /// Mnemonic: TYP
        /// </summary>
        public override string Mnemonic
        {
            // "TYP" and "Type of Device" are the answers that differ from the other 500-character
            // field 6 descriptions of record 21.
            get { return "TYP"; }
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
                // The value is a String checked by an Opaque test, the same as every other field 6
                // description of record 21.
                return new ValueConstraints(Library_AN.Values.eValueType.String, new Opaque());
            }
        }
        #endregion //Public Methods
    }
}

using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20
{
    /// <summary>
    /// Describes field 20.014 in its AQSC form. It is the only field-14 class shown that is
    /// optional. It shares record type 20 and field number 14 with the others and differs by
    /// mnemonic.
    /// </summary>
    public class Info_20_014_AQSC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the CharFormat that defines the value's character constraints for the field.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows 1 to 200 Unicode characters. If the item is present, it may not be empty.
                return new CharacterConstraints(1,
                                                200,
                                                new Unicode());
            }
        }

        /// <summary>
        /// Gets the ValueConstraints that defines the value's constraints, if any, beyond its character constraints.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // This is typed as a plain string with an Opaque test. No table, range or pattern
                // applies, so text of the right length and character set meets the rules stated
                // here.
                return new ValueConstraints(eValueType.String,
                                            new Opaque());
            }
        }

        /// <summary>
        /// Gets the field's twoDigitFieldMneumonic.
        /// </summary>
        public override string Mnemonic { get { return "AQSC"; } }

        /// <summary>
        /// Gets the field's Condition Code (1: Mandatory, 2: Conditional, 3: Dependent, 4: Optional).
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Gets the field's content description.
        /// </summary>
        public override string ContentDescription { get { return "Acquisition Special Characteristics"; } }

        /// <summary>
        /// Gets the Field Number
        /// </summary>
        public override UInt32 FieldNumber { get { return 14; } }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override UInt32 RecordType { get { return 20; } }
    }
}

using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.PositionDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type21
{
    /// <summary>
    /// Describes the time index start of field 21.019. It pairs with the TIE description under the
    /// same field number and differs by mnemonic. Leading zeros are allowed, so a value that starts
    /// with 0 is not rejected for that reason.
    /// </summary>
    public class Info_21_019_TIS_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the CharFormat that defines the value's character constraints for the field.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Requires exactly 12 characters, the same rule as TIE. Only digits and the two
                // extra byte values listed are allowed, and any shorter or longer value fails the
                // size check.
                return new CharacterConstraints(MinSize: 12,
                                                MaxSize: 12,
                                                CharacterType: new NumericSpecial(AdditionalChars: new Byte[] { 0x3A, 0x2E }));
            }
        }

        /// <summary>
        /// Gets the ValueConstraints that defines the value's constraints, if any, beyond its character constraints.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The pattern and its description come from RegExTests under names keyed to
                // 21_019_TIS. They are separate from the TIE entries, so the start and end
                // patterns can differ.
                RegExTests r = new RegExTests();
                // The value must satisfy both the fixed-length character rule above and this
                // regular expression.
                return new ValueConstraints(eValueType.String,
                                            new RegEx(regExPattern: r.regex_21_019_TIS,
                                                      Description: r.desc_21_019_TIS));
            }
        }

        /// <summary>
        /// Gets the field's twoDigitFieldMneumonic.
        /// </summary>
        public override string Mnemonic { get { return "TIS"; } }

        /// <summary>
        /// Gets the field's Condition Code (1: Mandatory, 2: Conditional, 3: Dependent, 4: Optional).
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Mandatory; } }

        /// <summary>
        /// Gets the field's content description.
        /// </summary>
        public override string ContentDescription { get { return "Time Index Start"; } }

        /// <summary>
        /// Gets the Field Number
        /// </summary>
        public override UInt32 FieldNumber { get { return 19; } }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override UInt32 RecordType { get { return 21; } }

        /// <summary>
        /// Gets a value indicating whether the first character can be a leading 0x30, which is a 0 ("zero").
        /// </summary>
        public override bool AllowLeadingZeros { get { return true; } }
    }
}

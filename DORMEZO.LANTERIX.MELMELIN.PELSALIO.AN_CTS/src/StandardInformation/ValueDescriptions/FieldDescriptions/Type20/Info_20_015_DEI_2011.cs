using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.PositionDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type20
{
    /// <summary>
    /// Describes field 20.015 in its DEI form. It is optional, unlike the mandatory FTY description
    /// under the same field number.
    /// </summary>
    public class Info_20_015_DEI_2011 : ValueDescriptions
    {
        /// <summary>
        /// Gets the CharFormat that defines the value's character constraints for the field.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows 1 to 1000 Unicode characters. This is the longest limit among the record
                // 20 fields shown. If the item is present, it may not be empty.
                return new CharacterConstraints(MinSize: 1,
                                                MaxSize: 1000,
                                                CharacterType: new Unicode());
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
                // applies beyond the size and character rules.
                return new ValueConstraints(eValueType.String,
                                            new Opaque());
            }
        }

        /// <summary>
        /// Gets the field's twoDigitFieldMneumonic.
        /// </summary>
        public override string Mnemonic { get { return "DEI"; } }

        /// <summary>
        /// Gets the field's Condition Code (1: Mandatory, 2: Conditional, 3: Dependent, 4: Optional).
        /// </summary>
        public override eCondition CondCode { get { return eCondition.Optional; } }

        /// <summary>
        /// Gets the field's content description.
        /// </summary>
        public override string ContentDescription { get { return "Decoding Instructions"; } }

        /// <summary>
        /// Gets the Field Number
        /// </summary>
        public override UInt32 FieldNumber { get { return 15; } }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override UInt32 RecordType { get { return 20; } }
    }
}

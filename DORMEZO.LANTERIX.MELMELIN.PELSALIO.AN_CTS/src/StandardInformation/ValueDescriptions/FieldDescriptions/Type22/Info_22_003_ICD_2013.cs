/*
 * Describes the ICD item of record type 22, field 3, as an optional string of Numeric characters
 * under the Complex value test. The base class passes 8 for both character arguments. A subclass,
 * Type_22_003_ICD_2013_Niem, inherits the mnemonic, the condition, the label and both numbers, and
 * replaces only the character format with NumericSpecial and 10 for both arguments. Both classes
 * use the Complex test rather than the Opaque test most descriptions here use. A caller picks the
 * variant by which class it instantiates.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.IO;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_22_003_ICD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // 8 passed as both arguments, with the Numeric character type. The subclass
                // substitutes 10 and 10.
                return new CharacterConstraints(8, 8, new Numeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Complex rather than Opaque, the only value test of this kind among the
                // descriptions shown.
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "ICD";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, and the subclass inherits this unchanged.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Image Capture Date";
            }
        }

        public override uint RecordType
        {
            get
            {
                return 22;
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 3;
            }
        }
    }

    /// <summary>
    /// Overrides only the two constraint properties. Mnemonic ICD, the Optional condition, the
    /// label, record 22 and field 3 all come from the base, so both classes describe the same
    /// field.
    /// </summary>
    public class Type_22_003_ICD_2013_Niem : Info_22_003_ICD_2013
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // NumericSpecial receives a one-byte array, and both arguments are 10 against the
                // base's 8.
                return new CharacterConstraints(10, 10, new NumericSpecial(new byte[] { 0x2D }));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Returns the same string type and Complex test as the base, so the subclass does
                // not change how the value itself is checked.
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }
    }

}

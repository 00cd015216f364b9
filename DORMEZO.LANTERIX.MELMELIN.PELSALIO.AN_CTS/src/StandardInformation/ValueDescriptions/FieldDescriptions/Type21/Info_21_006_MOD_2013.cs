/*
 * Holds the constant rules for the MOD item of record type 21, field 6. Like MAK, MFG, SER and
 * TYP, it returns Unicode character rules with arguments 1 and 500, a string value under the
 * Opaque test, and an Optional condition. Each getter constructs or returns a fixed value with no
 * stored fields, so reading a property in any order yields the same result. Only the mnemonic and
 * the label differ from those siblings.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.CharacterReference;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.AdditionalItem.ValueAcceptableMeasurementUnit;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type21
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_21_006_MOD_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Each read returns its own CharacterConstraints object, so no state is shared
                // between callers.
                return new CharacterConstraints(1, 500, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The Opaque test and string type match the rest of the field 6 group.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                // The key difference from the other record 21, field 6 descriptions, along with
                // the label.
                return "MOD";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Device Model";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Shared field number 6. Record type and mnemonic together identify this entry.
                return 6;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 21;
            }
        }
    }

}

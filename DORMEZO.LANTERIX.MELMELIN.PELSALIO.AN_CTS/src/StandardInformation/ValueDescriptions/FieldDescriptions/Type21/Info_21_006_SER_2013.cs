/*
 * Describes the SER item of record type 21, field 6, through constant property overrides. These
 * are Unicode characters with constructor arguments 1 and 500, the Opaque test on a string value,
 * and Optional presence. The class carries no fields, so every instance behaves the same. Its
 * numbers, condition and constraints repeat those of MAK, MFG, MOD and TYP, leaving the mnemonic
 * and the label as the only values that differ.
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

    public class Info_21_006_SER_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // New object per read, using the same 1 and 500 pair as the other device items.
                return new CharacterConstraints(1, 500, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // String value with the Opaque test, identical across the field 6 descriptions.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                // Mnemonic that, with the label, separates this from five siblings reporting the
                // same record and field numbers.
                return "SER";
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
                return "Device Serial Number";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field 6 again. Several descriptions carry this number within record 21.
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

/*
 * Supplies fixed rules for the MAK item of record type 21, field 6. It uses Unicode characters
 * with constructor arguments 1 and 500, a string value under the Opaque test, and Optional
 * presence. Every property is a constant getter, so instances hold no state and all of them report
 * the same values. MFG, MOD, SER and TYP match it apart from mnemonic and label, while COM differs
 * in passing null as the second argument.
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

    public class Info_21_006_MAK_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Built fresh on each read. The 1 and 500 pair is the same one the MFG, MOD, SER
                // and TYP siblings pass.
                return new CharacterConstraints(1, 500, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Same string type and Opaque test as every other field 6 description.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                // Besides the label, this mnemonic is the only value separating it from the other
                // record 21, field 6 descriptions, since their numbers, condition and constraints
                // match.
                return "MAK";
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
                return "Device Make";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field 6, shared with COM, MFG, MOD, SER and TYP.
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

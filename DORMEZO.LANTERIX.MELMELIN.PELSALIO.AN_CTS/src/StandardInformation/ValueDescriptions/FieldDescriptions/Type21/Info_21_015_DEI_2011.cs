/*
 * Declares the optional DEI item of record type 21, field 15, with Unicode characters, constructor
 * arguments 1 and 1000, and a string value under the Opaque test. FTY also reports field 15 in
 * record 21 but differs in several ways: it is Mandatory, and it passes 3 and 6 instead of 1 and
 * 1000. Among the two, only the mnemonic, the label, the condition and those character arguments
 * change. All values are constants returned from getters, with no stored state.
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

    public class Info_21_015_DEI_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Built on every read. The 1000 here is larger than the 500 used by the field 6
                // device descriptions.
                return new CharacterConstraints(1, 1000, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // String type with the Opaque test, the same as FTY.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "DEI";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, whereas FTY in the same field number is Mandatory.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Decoding Instructions";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field 15, shared with the FTY description.
                return 15;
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

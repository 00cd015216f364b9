/*
 * Returns fixed rules for the TYP item of record type 21, field 6. These are Unicode characters
 * with arguments 1 and 500, an Opaque string value, and an Optional condition. The class mirrors
 * MAK, MFG, MOD and SER line for line except for the mnemonic and the label, and it mirrors COM
 * except that COM passes null as the second character argument. None of these share a base beyond
 * ValueDescriptions, so each keeps its own copy of the values.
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

    public class Info_21_006_TYP_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A fresh constraint each get. The arguments 1 and 500 match the other device
                // descriptions.
                return new CharacterConstraints(1, 500, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Same string type and Opaque test as its siblings.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                // Along with the label, the only value distinguishing this from the other record
                // 21, field 6 entries.
                return "TYP";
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
                return "Type of Device";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field number 6, shared across the Type21 device and comment group.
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

/*
 * Declares the COM item of record type 21, field 6, as an optional Unicode string by returning a
 * constant from every ValueDescriptions override. Five other Type21 descriptions also report
 * record 21 and field 6: MAK, MFG, MOD, SER and TYP. Among these six, the mnemonic and the label
 * are what tell them apart. This one also passes null instead of 500 as the second
 * CharacterConstraints argument.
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

    public class Info_21_006_COM_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new object is created on every get, so changing a returned instance leaves
                // later reads unaffected. Null takes the place of the 500 used by the other field
                // 6 descriptions.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // String type with the Opaque test, the same pairing every record 21 description
                // here returns.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "COM";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional, matching the other five field 6 descriptions.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Comments";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field 6 is shared with five siblings, so this number and the record type alone
                // do not single out this description.
                return 6;
            }
        }

        public override uint RecordType
        {
            get
            {
                // Record type 21, the same value every Type21 class here returns.
                return 21;
            }
        }
    }

}

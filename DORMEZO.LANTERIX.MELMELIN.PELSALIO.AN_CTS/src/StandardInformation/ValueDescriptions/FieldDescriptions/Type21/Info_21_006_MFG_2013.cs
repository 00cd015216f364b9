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

    /// <summary>
    /// Gives the MFG item of record type 21, field 6, its constant rules. These are Unicode
    /// characters with arguments 1 and 500, a string value checked by the Opaque test, and an
    /// Optional condition. It is a copy of the MAK, MOD, SER and TYP descriptions except for the
    /// mnemonic and the label. Any change to the shared constraints must be repeated in each of
    /// those classes, because nothing here is inherited from a common field 6 base.
    /// </summary>
    public class Info_21_006_MFG_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new instance on each get, with the same 1 and 500 arguments as the other
                // device items.
                return new CharacterConstraints(1, 500, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // String type and Opaque test, unchanged across the field 6 group.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                // Distinguishes this entry from the five other descriptions numbered record 21,
                // field 6.
                return "MFG";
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
                // Label that, with the mnemonic, is all that sets this class apart from its
                // siblings.
                return "Device Manufacturer";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field 6, the number all six Type21 device and comment descriptions share.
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

/*
 * Declares the FTY item of record type 21, field 15, as a mandatory Unicode string under the
 * Opaque value test, with character arguments 3 and 6. It shares the record and field numbers with
 * DEI, which is optional and passes 1 and 1000. The mnemonic therefore separates the two entries
 * for this field number. Every property returns a constant, so instances carry no state and report
 * the same rules on every read.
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

    public class Info_21_015_FTY_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // 3 and 6 are the narrowest pair among the record 21 descriptions here. Each get
                // returns a new object.
                return new CharacterConstraints(3, 6, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Same string type and Opaque test as DEI.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "FTY";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, the only record 21 description here with this condition.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "File Type";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field 15, also reported by DEI.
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

/*
 * Describes the ITYP item of record type 22, field 101, as a mandatory Unicode string under the
 * Opaque value test, using 1 and null as character arguments. IFMT at field 102 returns identical
 * constraints and condition, differing only in mnemonic, label and field number. All members are
 * constant getters with no stored state, so the order in which callers read them does not matter.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_22_101_ITYP_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // 1 and null with Unicode, matching IFMT and the record 22 COM override. Each read
                // creates a new object.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // String type with the Opaque test, as in IFMT.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "ITYP";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, unlike the Optional or Dependent conditions set by the other record
                // 22 descriptions here.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Non-Photographic Imagery Type Code";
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
                // Field 101, directly before IFMT's 102.
                return 101;
            }
        }
    }

}

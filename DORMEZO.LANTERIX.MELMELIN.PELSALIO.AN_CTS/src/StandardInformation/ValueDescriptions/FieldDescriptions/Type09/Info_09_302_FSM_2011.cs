/*
 * Describes the friction segment, mnemonic FSM, under field 302 of record type 9, as an optional
 * three-letter code chosen from a fixed list. The overridden ValueDescriptions properties return
 * constants or build new objects, including a new list on every read of ValueConstraints.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_302_FSM_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both bounds are 3, matching the length of each listed code: "DST", "PRX", "MED"
                // and "UNK" each have three letters.
                return new CharacterConstraints(3, 3, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The list is written inline rather than taken from AnsiPelsalioTables2011.
                // MemberOf takes one false flag, instead of the two true flags that the table
                // lookups pass.
                return new ValueConstraints(eValueType.String, new MemberOf(new List<string>()
                {
                    "DST", "PRX", "MED", "UNK"
                }, false));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "FSM";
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
                return "friction segment";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 302;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        #endregion
    }
}

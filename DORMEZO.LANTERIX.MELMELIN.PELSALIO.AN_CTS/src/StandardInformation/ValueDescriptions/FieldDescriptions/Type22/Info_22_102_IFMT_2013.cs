/*
 * Describes the IFMT item of record type 22, field 102, as a mandatory Unicode string checked by
 * the Opaque value test, with character arguments 1 and null. It repeats the ITYP description for
 * field 101 except for mnemonic, label and field number. Neither inherits from the other, so a
 * change to their shared rules must be made in both classes. Every getter returns a constant or a
 * freshly built object.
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

    public class Info_22_102_IFMT_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Same arguments as ITYP: 1, null and Unicode. A new instance is returned on every
                // get.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // String type and Opaque test, matching ITYP.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "IFMT";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Mandatory, the same condition ITYP reports.
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Non-Photographic Data Format Code";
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
                // Field 102, one after ITYP's 101.
                return 102;
            }
        }
    }

}

/*
 * Describes ENDC, the optional endian code in Type 11 field 14. A value uses Numeric characters
 * with 1U as the second constraint argument and is typed NonNegativeInteger. It must be one of the
 * listed strings "0" or "1". System.Collections.Generic is imported for the List<string> that
 * holds them.
 */
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{

    public class Info_11_014_ENDC_2013 : ValueDescriptions
    {
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints.CharacterConstraints(1, 1U, new CharacterConstraints.CharacterTypes.Numeric()); }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            // The list is rebuilt on every read. The trailing comma in the array initializer adds
            // no element, so the allowed set is exactly "0" and "1".
            get { return new ValueConstraints.ValueConstraints(Enumerations.eValueType.NonNegativeInteger, new ValueConstraints.ValueTests.MemberOf(new List<string>(new string[] { "0", "1", })	, false)); }
        }

        public override string Mnemonic
        {
            get { return "ENDC"; }
        }

        public override Enumerations.eCondition CondCode
        {
            get { return Enumerations.eCondition.Optional; }
        }

        public override string ContentDescription
        {
            get { return "Endian Code"; }
        }

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 14; }
        }
    }
}

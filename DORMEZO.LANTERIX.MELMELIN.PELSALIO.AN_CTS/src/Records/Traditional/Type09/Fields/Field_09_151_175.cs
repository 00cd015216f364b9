/*
 * Applies a fixed description and a quoted mnemonic to a user-defined tag range, unless the parsed
 * field arrives with its own user-defined information.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    public class Field_09_151_175 : UserDefinedTaggedField
    {
        public Field_09_151_175()
        {
        }

        public Field_09_151_175(TaggedField baseField) : base(baseField)
        {
            if (UserDefinedInfoProvided)
            {
                return;
            }
            ContentDescription = "L1 / Identix Feature Set";
            // The backslash-escaped quotes are stored as part of the mnemonic string.
            Mnemonic = "\"L1IDFS\"";
        }
    }
}

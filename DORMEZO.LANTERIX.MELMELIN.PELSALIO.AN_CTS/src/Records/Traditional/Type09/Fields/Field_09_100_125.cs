/*
 * Sets a fixed description and a quoted mnemonic on a user-defined tag range, unless the parsed
 * field already supplies user-defined information.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    public class Field_09_100_125 : UserDefinedTaggedField
    {
        public Field_09_100_125()
        {
        }

        public Field_09_100_125(TaggedField baseField) : base(baseField)
        {
            // Early exit leaves whatever user-defined description and mnemonic the field already
            // has.
            if (UserDefinedInfoProvided)
            {
                return;
            }
            ContentDescription = "NEC Feature Set";
            Mnemonic = "\"NFS\"";
        }
    }
}

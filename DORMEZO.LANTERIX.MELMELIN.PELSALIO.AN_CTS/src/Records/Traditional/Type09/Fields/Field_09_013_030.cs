/*
 * Names a block of user-defined tags with a fixed description and a quoted mnemonic, unless the
 * parsed field already brings its own user-defined information.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    public class Field_09_013_030 : UserDefinedTaggedField
    {
        public Field_09_013_030()
        {
        }

        public Field_09_013_030(TaggedField baseField) : base(baseField)
        {
            // Returning early keeps the user-defined description and mnemonic untouched.
            if (UserDefinedInfoProvided)
            {
                return;
            }
            ContentDescription = "FBI IAFIS Feature Set";
            Mnemonic = "\"FIFS\"";
        }
    }
}

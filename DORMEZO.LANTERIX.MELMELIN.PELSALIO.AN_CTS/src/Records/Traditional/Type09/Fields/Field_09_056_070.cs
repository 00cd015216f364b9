/*
 * Labels a user-defined tag range with a fixed description and a quoted mnemonic, unless
 * user-defined information was already provided for the field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    public class Field_09_056_070 : UserDefinedTaggedField
    {
        public Field_09_056_070()
        {
        }

        public Field_09_056_070(TaggedField baseField) : base(baseField)
        {
            // When user-defined information is present, the constructor stops here and the fixed
            // labels below are never applied.
            if (UserDefinedInfoProvided)
            {
                return;
            }
            ContentDescription = "Motorola Feature Set";
            Mnemonic = "\"MOFS\"";
        }
    }
}

/*
 * Gives a user-defined tag range a fixed description and a quoted mnemonic, but only when the
 * parsed field carries no user-defined information of its own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    public class Field_09_031_055 : UserDefinedTaggedField
    {
        public Field_09_031_055()
        {
        }

        public Field_09_031_055(TaggedField baseField) : base(baseField)
        {
            if (UserDefinedInfoProvided)
            {
                return;
            }
            ContentDescription = "Cogent Feature Set";
            // The escaped quotes become part of the mnemonic text itself.
            Mnemonic = "\"CFS\"";
        }
    }
}

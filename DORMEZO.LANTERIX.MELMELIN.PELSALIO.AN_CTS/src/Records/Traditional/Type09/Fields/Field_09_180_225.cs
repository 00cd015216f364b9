/*
 * Fills in a default description and mnemonic for a user-defined Type-9 tagged field, unless
 * user-defined details were already given.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields
{
    using AN_CTS.Classes.Traditional.Tagged;
    using AN_CTS.Records.Traditional.Common.Fields;

    public class Field_09_180_225 : UserDefinedTaggedField
    {
        public Field_09_180_225()
        {
        }

        public Field_09_180_225(TaggedField baseField) : base(baseField)
        {
            // This runs after the base constructor, which must have already set
            // UserDefinedInfoProvided.
            if (UserDefinedInfoProvided == false)
            {
                ContentDescription = "Other Feature Sets-User-Defined Fields";
                // The mnemonic keeps its literal quote characters.
                Mnemonic = "\"OFUD\"";
            }
        }
    }
}

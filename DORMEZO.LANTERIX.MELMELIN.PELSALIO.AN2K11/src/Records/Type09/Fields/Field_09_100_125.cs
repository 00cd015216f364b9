using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields
{
    /// <summary>
    /// One class covers field numbers 031 through 055, as the file name shows.
    /// </summary>
    public class Field_09_100_125 : Field
    {
        public Field_09_100_125()
        {
        }

        public Field_09_100_125(Field baseField)
            : base(baseField)
        {
            // These values are set only when the field is built from a parsed field.
            Name = "NEC Feature Set";
            Abbreviation = "NFS";
            Condition = eCondition.Optional;
        }
    }
}

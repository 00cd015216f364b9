using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
    public class Field_99_103 : Field
    {
        public Field_99_103()
        {
        }

        /// <summary>
        /// No Structure or tests are set, so only the base checks apply to this field.
        /// </summary>
        public Field_99_103(Field baseField) : base(baseField)
        {
            Name = "BDB Format Owner";
            Abbreviation = "BFO";
            // The condition is left Unknown here and not enforced as mandatory or optional.
            Condition = eCondition.Unknown;
        }
    }
}

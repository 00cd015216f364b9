using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    public class Field_18_023 : Field
    {
        public Field_18_023()
        {
        }

        /// <summary>
        /// Only names and codes are set, so only the base checks apply.
        /// </summary>
        public Field_18_023(Field baseField) : base(baseField)
        {
            Name = "Electropherogram Ladder";
            Abbreviation = "EPL";
            Condition = eCondition.Unknown;
        }
    }
}

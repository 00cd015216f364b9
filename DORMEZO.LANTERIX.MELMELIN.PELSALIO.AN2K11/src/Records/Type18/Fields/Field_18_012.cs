using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    public class Field_18_012 : Field
    {
        public Field_18_012()
        {
        }

        /// <summary>
        /// The condition is left Unknown, so nothing here enforces presence.
        /// </summary>
        public Field_18_012(Field baseField) : base(baseField)
        {
            Name = "Sample Collection Method";
            Abbreviation = "SCM";
            Condition = eCondition.Unknown;
        }
    }
}

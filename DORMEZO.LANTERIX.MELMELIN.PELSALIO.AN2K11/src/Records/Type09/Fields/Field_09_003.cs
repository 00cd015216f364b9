using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields
{
    public class Field_09_003 : Field
    {
        public Field_09_003()
        {
        }

        /// <summary>
        /// Marked mandatory, but with no Test override, only the base checks run on the content.
        /// </summary>
        public Field_09_003(Field baseField) : base(baseField)
        {
            Name = "Impression Type";
            Abbreviation = "IMP";
            Condition = eCondition.Mandatory;
        }
    }
}

/*
 * Gives the Type-18 sample collection date field its name, abbreviation and an Unknown condition
 * and nothing else. No structure is set and no checks are added, so Test and ProperShape behave as
 * in the base Field class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    //Sample Collection Date
    public class Field_18_013 : Classes.Tagged.Field
    {
        public Field_18_013() { }
        public Field_18_013(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Sample Collection Date";
            Abbreviation = "SCD";
            Condition = eCondition.Unknown;
        }
    }
}

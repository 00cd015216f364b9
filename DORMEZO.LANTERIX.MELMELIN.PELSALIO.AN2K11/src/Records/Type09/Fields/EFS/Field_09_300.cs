/*
 * Labels a parsed Type-9 tagged field with its name and abbreviation and sets its condition to
 * Unknown. Nothing is overridden, so validation is whatever the base field class does.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_300 : Classes.Tagged.Field
    {
        public Field_09_300()
            : base()
        { }

        public Field_09_300(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Region of Interest";
            Abbreviation = "ROI";
            Condition = eCondition.Unknown;

        }
    }
}

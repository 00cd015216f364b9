using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields
{
    /// <summary>
    /// Minutia format field, marked Mandatory. No Test override, so only the base tests judge its
    /// content.
    /// </summary>
    public class Field_09_004 : Field
    {
        public Field_09_004()
            : base()
        {
        }

        public Field_09_004(Field baseField)
            : base(baseField)
        {
            Name = "Minutia Format";
            Abbreviation = "FMT";
            Condition = eCondition.Mandatory;
        }
    }
}

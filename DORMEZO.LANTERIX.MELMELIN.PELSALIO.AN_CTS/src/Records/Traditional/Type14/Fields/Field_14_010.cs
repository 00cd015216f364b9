using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
    /// <summary>
    /// Same rules as Field_XX_010, except the condition is Dependent here instead of Mandatory.
    /// </summary>
    public class Field_14_010 : Common.Fields.Field_XX_010
    {
        public Field_14_010() { }
        public Field_14_010(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            CondCode = eCondition.Dependent;
        }
    }
}

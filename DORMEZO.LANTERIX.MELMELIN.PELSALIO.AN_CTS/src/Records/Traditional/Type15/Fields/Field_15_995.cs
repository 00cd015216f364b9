namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type15.Fields
{
    /// <summary>
    /// Inherits the associated context rules from Field_XX_995 unchanged.
    /// </summary>
    public class Field_15_995 : Common.Fields.Field_XX_995
    {
        public Field_15_995() { }
        public Field_15_995(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
        }
    }
}

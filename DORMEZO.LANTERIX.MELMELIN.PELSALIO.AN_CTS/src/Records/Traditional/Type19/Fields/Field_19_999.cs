namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    /// <summary>
    /// Only the description differs from Field_XX_999; all tests are inherited.
    /// </summary>
    public class Field_19_999 : Common.Fields.Field_XX_999
    {
        public Field_19_999() { }
        public Field_19_999(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Plantar Image Data";
        }
    }
}

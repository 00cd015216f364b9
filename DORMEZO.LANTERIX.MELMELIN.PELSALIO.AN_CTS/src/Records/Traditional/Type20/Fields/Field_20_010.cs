namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    /// <summary>
    /// Inherits every rule from Field_XX_010 unchanged.
    /// </summary>
    public class Field_20_010 : Common.Fields.Field_XX_010
    {
        public Field_20_010() { }
        public Field_20_010(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
        }
    }
}

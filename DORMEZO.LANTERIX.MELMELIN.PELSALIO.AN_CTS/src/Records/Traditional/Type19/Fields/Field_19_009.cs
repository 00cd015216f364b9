namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    /// <summary>
    /// Inherits every rule from Field_XX_009 unchanged.
    /// </summary>
    public class Field_19_009 : Common.Fields.Field_XX_009
    {
        public Field_19_009() { }
        public Field_19_009(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
        }
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    /// <summary>
    /// Takes all behaviour from Field_XX_902_ANN_An2011.
    /// </summary>
    public class Field_13_902 : Common.Fields.Field_XX_902_ANN_An2011
    {
        public Field_13_902() { }
        public Field_13_902(Classes.Traditional.Tagged.TaggedField baseField)
            : base(baseField)
        {
        }
    }
}

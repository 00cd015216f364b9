/*
 * Type-19 records reuse Field_XX_009 unchanged, including its numeric 1 to 99999 checks.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    //Transmitted Horizontal Pixel Scale
    public class Field_19_009 : Common.Fields.Field_XX_009
    {
        public Field_19_009() { }
        public Field_19_009(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}

/*
 * Type-19 records inherit every check from Field_XX_998; both constructors only forward to the
 * base.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    //Scar Mark and Tattoo Annotations
    public class Field_19_998 : Common.Fields.Field_XX_998
    {
        public Field_19_998() { }
        public Field_19_998(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}

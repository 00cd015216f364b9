/*
 * Type-2 records inherit every check from Field_XX_002; both constructors only forward to the
 * base.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type02.Fields
{
    //Identification Number, Version
    public class Field_02_002 : Common.Fields.Field_XX_002
    {
        public Field_02_002() { }
        public Field_02_002(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}

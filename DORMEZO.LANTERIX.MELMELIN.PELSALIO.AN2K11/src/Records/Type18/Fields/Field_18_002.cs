/*
 * Type-18 records inherit every check from Field_XX_002; both constructors only forward to the
 * base.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    //Identification Number, Version
    public class Field_18_002 : Common.Fields.Field_XX_002
    {
        public Field_18_002() { }
        public Field_18_002(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}

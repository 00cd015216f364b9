/*
 * Type-15 records inherit every check from Field_XX_004; both constructors only forward to the
 * base.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    //Decimation Algorithm Identification
    public class Field_15_004 : Common.Fields.Field_XX_004
    {
        public Field_15_004() { }
        public Field_15_004(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}

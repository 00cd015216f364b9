/*
 * Binds field 15 of record type 14 to the shared Field_13_14_015 behaviour; both constructors only
 * forward to the base and add no checks of their own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using System.Xml.Serialization;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    public class Field_14_015 : Field_13_14_015
    {
        public Field_14_015() : base() { }

        public Field_14_015(Field baseField)
            : base(baseField) { }
    }
}

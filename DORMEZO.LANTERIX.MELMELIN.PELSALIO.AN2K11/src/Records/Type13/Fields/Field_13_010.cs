/*
 * Binds field 10 of record type 13 to the shared Field_XX_010 behaviour; both constructors only
 * forward to the base and add no checks of their own.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using System.Xml.Serialization;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    public class Field_13_010 : Field_XX_010
    {
        public Field_13_010() : base() { }

        public Field_13_010(Field baseField)
            : base(baseField) { }
    }
}

/*
 * Type-19 records take the common comments text field as is. Both constructors forward to
 * Field_XX_997, so any metadata and checks come from that base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type19.Fields
{
    //Additional Comments Text
    public class Field_19_997 : Common.Fields.Field_XX_997
    {
        public Field_19_997() { }
        public Field_19_997(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}

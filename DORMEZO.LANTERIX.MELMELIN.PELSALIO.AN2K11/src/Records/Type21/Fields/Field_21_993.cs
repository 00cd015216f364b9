/*
 * Type-21 records reuse the common source agency name field unchanged. Both constructors forward
 * to Field_XX_993, whose checks allow optional Unicode text of 1 to 125 characters.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
    //Source Agency Name
    public class Field_21_993 : Common.Fields.Field_XX_993
    {
        public Field_21_993() { }
        public Field_21_993(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}

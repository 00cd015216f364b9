/*
 * Type-18 records reuse the common source agency name field unchanged. Both constructors forward
 * to Field_XX_993, so its optional checks for 1 to 125 characters of Unicode text apply here as
 * well.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    //Source Agency Name
    public class Field_18_993 : Common.Fields.Field_XX_993
    {
        public Field_18_993() { }
        public Field_18_993(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}

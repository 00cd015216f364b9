/*
 * Type-10 records take the common position field as is. Both constructors forward to Field_XX_903,
 * so any metadata and checks come from that base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    //Position
    public class Field_10_903 : Common.Fields.Field_XX_903
    {
        public Field_10_903() { }
        public Field_10_903(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}

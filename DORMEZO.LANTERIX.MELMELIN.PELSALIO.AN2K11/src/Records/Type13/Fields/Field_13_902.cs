/*
 * Type-13 records use the common finger position field without changes. Both constructors only
 * forward to Field_XX_902, so any metadata, shape rules and checks are those of that base class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type13.Fields
{
    //Finger Position
    public class Field_13_902
        : Common.Fields.Field_XX_902
    {
        public Field_13_902() { }
        public Field_13_902(Classes.Tagged.Field baseField) : base(baseField) { }
    }
}

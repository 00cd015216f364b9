/*
 * Reuses Field_XX_002 for this record type with no changes; the constructors forward directly to
 * the base.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98.Fields
{
   public class Field_98_002:Field_XX_002
   {
      public Field_98_002()
      {
      }

      public Field_98_002(TaggedField baseField) : base(baseField)
      {
      }
   }
}

/*
 * Uses Field_XX_996 as is for this record type; each constructor only calls its base counterpart.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
   public class Field_19_996:Field_XX_996
   {
      public Field_19_996()
      {
      }

      public Field_19_996(TaggedField baseField) : base(baseField)
      {
      }
   }
}

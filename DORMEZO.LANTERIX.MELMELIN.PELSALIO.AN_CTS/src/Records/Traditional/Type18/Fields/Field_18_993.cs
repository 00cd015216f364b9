/*
 * Applies Field_XX_993 to this record type as is; each constructor calls the matching base
 * constructor.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
   public class Field_18_993:Field_XX_993
   {
      public Field_18_993()
      {
      }

      public Field_18_993(TaggedField baseField) : base(baseField)
      {
      }
   }
}

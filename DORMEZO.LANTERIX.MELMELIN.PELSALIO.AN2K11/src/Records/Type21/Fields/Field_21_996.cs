using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type21.Fields
{
   /// <summary>
   /// Adds nothing to the shared 996 field; all behaviour comes from Field_XX_996.
   /// </summary>
   public class Field_21_996:Field_XX_996
   {
      public Field_21_996()
      {
      }

      public Field_21_996(Field baseField) : base(baseField)
      {
      }
   }
}

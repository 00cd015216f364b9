using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
   /// <summary>
   /// Adds nothing to the shared 004 field; all behaviour comes from Field_XX_004.
   /// </summary>
   public class Field_99_004:Field_XX_004
   {
      public Field_99_004()
      {
      }

      public Field_99_004(Field baseField) : base(baseField)
      {
      }
   }
}

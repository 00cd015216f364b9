using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
   /// <summary>
   /// Adds nothing to the shared 002 field; all behaviour comes from Field_XX_002.
   /// </summary>
   public class Field_15_002:Field_XX_002
   {
      public Field_15_002()
      {
      }

      public Field_15_002(Field baseField) : base(baseField)
      {
      }
   }
}

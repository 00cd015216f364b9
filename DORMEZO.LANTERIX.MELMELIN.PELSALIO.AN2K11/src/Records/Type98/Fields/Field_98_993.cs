using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields
{
   /// <summary>
   /// Adds nothing to the shared 993 field; all behaviour comes from Field_XX_993.
   /// </summary>
   public class Field_98_993:Field_XX_993
   {
      public Field_98_993()
      {
      }

      public Field_98_993(Field baseField) : base(baseField)
      {
      }
   }
}

/*
 * Sets the description, mnemonic and an unknown condition code when copied from a base field; it
 * sets no structure and keeps the inherited Test unchanged.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
   public class Field_19_005:TaggedField
   {
      public Field_19_005()
      {
      }

      public Field_19_005(TaggedField baseField) : base(baseField)
      {
         ContentDescription = "Plantar Capture Date";
         Mnemonic = "PCD";
         CondCode = eCondition.Unknown;
      }
   }
}

/*
 * Copying from a base field sets only the description, mnemonic and an unknown condition code; no
 * structure, shape rule or Test override is added.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type21.Fields
{
   public class Field_21_005:TaggedField
   {
      public Field_21_005()
      {
      }

      public Field_21_005(TaggedField baseField) : base(baseField)
      {
         ContentDescription = "Associated Context Date";
         Mnemonic = "ACD";
         CondCode = eCondition.Unknown;
      }
   }
}

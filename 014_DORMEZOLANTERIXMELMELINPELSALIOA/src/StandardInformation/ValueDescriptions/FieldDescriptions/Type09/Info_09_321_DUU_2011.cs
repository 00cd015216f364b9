using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
   /// <summary>
   /// Optional uncertainty of the delta's upward direction (DUP) in field 9.321. The width is
   /// limited to three numeric characters.
   /// </summary>
   public  class Info_09_321_DUU_2011 : ValueDescriptions
      {
      public override CharacterConstraints.CharacterConstraints CharFormat
         {
         get
            {
            return new CharacterConstraints.CharacterConstraints(1, 3, new Numeric());
            }
         }
      public override ValueConstraints.ValueConstraints ValueConstraints
         {
         get
            {
            // The range is 0 to 180, like the other uncertainty subfields. A value of 200 fits the
            // three-digit width but falls outside the range.
            return new ValueConstraints.ValueConstraints
               (eValueType.NonNegativeInteger, new InclusiveRange("0", "180"));
            }
         }
      public override string Mnemonic => "DUU";

      public override eCondition CondCode => eCondition.Optional;

      public override string ContentDescription => "Direction Uncertainty Up";

      public override uint FieldNumber => 321;

      public override uint RecordType => 9;
      }
   }

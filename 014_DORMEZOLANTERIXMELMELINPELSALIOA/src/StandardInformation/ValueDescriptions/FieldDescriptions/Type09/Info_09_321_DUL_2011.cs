using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
   /// <summary>
   /// Optional uncertainty of the delta's leftward direction (DLF) in field 9.321, limited to three
   /// numeric characters.
   /// </summary>
   public  class Info_09_321_DUL_2011 : ValueDescriptions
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
            // The range is 0 to 180, like the other uncertainty subfields. A value of 181 fits
            // three digits but falls outside the range.
            return new ValueConstraints.ValueConstraints
               (eValueType.NonNegativeInteger, new InclusiveRange("0", "180"));
            }
         }
      public override string Mnemonic => "DUL";

      public override eCondition CondCode => eCondition.Optional;

      public override string ContentDescription => "Direction Uncertainty Left";

      public override uint FieldNumber => 321;

      public override uint RecordType => 9;
      }
   }

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
   /// <summary>
   /// Delta X coordinate in field 9.321, marked mandatory. Its content description is identical to
   /// the core one, so only the mnemonic and field number separate them.
   /// </summary>
   public  class Info_09_321_DXC_2011 : ValueDescriptions
      {
      public override CharacterConstraints.CharacterConstraints CharFormat
         {
         get
            {
            return new CharacterConstraints.CharacterConstraints(1, 5, new Numeric());
            }
         }
      public override ValueConstraints.ValueConstraints ValueConstraints
         {
         get
            {
            // The limits match the core X coordinate in 9.320. 99999 is the five-digit maximum, so
            // the width and range limits reject the same oversized values.
            return new ValueConstraints.ValueConstraints
               (eValueType.NonNegativeInteger,
               new InclusiveRange("0", "99999"));
            }
         }
      public override string Mnemonic => "DXC";

      public override eCondition CondCode => eCondition.Mandatory;

      public override string ContentDescription => "X Coordinate";

      public override uint FieldNumber => 321;

      public override uint RecordType => 9;
      }
   }

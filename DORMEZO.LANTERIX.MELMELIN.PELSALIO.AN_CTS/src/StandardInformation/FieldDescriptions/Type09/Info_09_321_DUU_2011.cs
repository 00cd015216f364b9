/*
 * Describes the optional item DUU of record type 9, field 321: a numeric whole number from 0 to
 * 180. It matches DUL and DUR in format and range, and its overrides build new constraint objects
 * on each read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
   public  class Info_09_321_DUU_2011 : ValueDescriptions
      {
      public override CharacterConstraints CharFormat
         {
         get
            {
            // The 3 matches the three digits of 180.
            return new CharacterConstraints(1, 3, new Numeric());
            }
         }
      public override ValueConstraints ValueConstraints
         {
         get
            {
            // The range is 0 to 180, half the span of the direction items' 0 to 359, so values
            // from 181 to 359 fall only within their range.
            return new ValueConstraints
               (eValueType.NonNegativeInteger, new InclusiveRange("0", "180"));
            }
         }
      public override string Mnemonic => "DUU";

      public override eCondition CondCode => eCondition.Optional;

      public override string ContentDescription => "Direction Uncertainty Up";

      /// <summary>
      /// Several items share record 9 and field 321, so the mnemonic is what separates them.
      /// </summary>
      public override uint FieldNumber => 321;

      public override uint RecordType => 9;
      }
   }

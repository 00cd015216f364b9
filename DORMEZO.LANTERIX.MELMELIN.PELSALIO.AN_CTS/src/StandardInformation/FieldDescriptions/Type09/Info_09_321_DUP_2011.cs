/*
 * Describes the optional item DUP of record type 9, field 321: a numeric whole number from 0 to
 * 359, the same format and limits as DLF and DRT. The overrides supply format, value test and
 * identity, each building a new object per access.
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
   public  class Info_09_321_DUP_2011 : ValueDescriptions
      {
      public override CharacterConstraints CharFormat
         {
         get
            {
            // The 3 matches the three digits of 359.
            return new CharacterConstraints(1, 3, new Numeric());
            }
         }
      public override ValueConstraints ValueConstraints
         {
         get
            {
            // The range is 0 to 359, unlike the matching uncertainty item DUU, which is capped at
            // 180.
            return new ValueConstraints
               (eValueType.NonNegativeInteger, new InclusiveRange("0", "359"));
            }
         }
      public override string Mnemonic => "DUP";

      public override eCondition CondCode => eCondition.Optional;

      public override string ContentDescription => "Direction Up";

      /// <summary>
      /// The record and field numbers alone do not identify this item, because several descriptions
      /// share 9 and 321.
      /// </summary>
      public override uint FieldNumber => 321;

      public override uint RecordType => 9;
      }
   }

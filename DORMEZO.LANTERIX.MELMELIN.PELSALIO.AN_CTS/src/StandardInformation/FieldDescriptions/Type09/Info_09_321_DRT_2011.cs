/*
 * Describes the optional item DRT of record type 9, field 321: a numeric whole number from 0 to
 * 359, with the same format and limits as DLF. Each override getter builds a new instance on every
 * access instead of caching one.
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
   public  class Info_09_321_DRT_2011 : ValueDescriptions
      {
      public override CharacterConstraints CharFormat
         {
         get
            {
            // The 3 matches the three digits of 359, the largest allowed value.
            return new CharacterConstraints(1, 3, new Numeric());
            }
         }
      public override ValueConstraints ValueConstraints
         {
         get
            {
            // The range is 0 to 359, as for DLF and DUP, while the uncertainty items of this field
            // stop at 180.
            return new ValueConstraints
               (eValueType.NonNegativeInteger, new InclusiveRange("0", "359"));
            }
         }
      public override string Mnemonic => "DRT";

      public override eCondition CondCode => eCondition.Optional;

      public override string ContentDescription => "Direction Right";

      /// <summary>
      /// The field and record numbers equal DLF's, so only Mnemonic and ContentDescription mark
      /// this item out.
      /// </summary>
      public override uint FieldNumber => 321;

      public override uint RecordType => 9;
      }
   }

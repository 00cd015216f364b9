/*
 * Describes the mandatory item DYC of record type 9, field 321: a numeric whole number from 0 to
 * 99999. Its format and limits match DXC and CYC, and each property call returns a newly
 * constructed object.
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
   public  class Info_09_321_DYC_2011 : ValueDescriptions
      {
      public override CharacterConstraints CharFormat
         {
         get
            {
            // The 5 equals the digit count of 99999, the largest allowed value.
            return new CharacterConstraints(1, 5, new Numeric());
            }
         }
      public override ValueConstraints ValueConstraints
         {
         get
            {
            // The same 0 to 99999 range as DXC, given as string bounds.
            return new ValueConstraints
               (eValueType.NonNegativeInteger,
               new InclusiveRange("0", "99999"));
            }
         }
      public override string Mnemonic => "DYC";

      public override eCondition CondCode => eCondition.Mandatory;

      /// <summary>
      /// CYC in field 320 has this same text, so ContentDescription alone does not identify the
      /// item; Mnemonic and FieldNumber do.
      /// </summary>
      public override string ContentDescription => "Y Coordinate";

      public override uint FieldNumber => 321;

      public override uint RecordType => 9;
      }
   }

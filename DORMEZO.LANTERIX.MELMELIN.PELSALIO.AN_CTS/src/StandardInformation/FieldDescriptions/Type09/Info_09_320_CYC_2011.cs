/*
 * Describes one mandatory item of record type 9, field 320, by overriding the ValueDescriptions
 * members for character format, value limits and identity. Each getter builds a new object on
 * every call, so callers never share or alter a stored instance.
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
   public  class Info_09_320_CYC_2011 : ValueDescriptions
      {
      public override CharacterConstraints CharFormat
         {
         get
            {
            // Only numeric characters are allowed, and the 5 matches the five digits of the upper
            // bound 99999, so both 0 and 99999 fit.
            return new CharacterConstraints(1, 5, new Numeric());
            }
         }
      public override ValueConstraints ValueConstraints
         {
         get
            {
            // The bounds are given as strings rather than numbers, and the lower bound 0 agrees
            // with the NonNegativeInteger value type.
            return new  ValueConstraints
               (eValueType.NonNegativeInteger,
               new InclusiveRange("0", "99999"));
            }
         }
      /// <summary>
      /// Record 9, field 320 is shared here with DUY, RPU, CDI and CXC, so this mnemonic is what
      /// tells these descriptions apart.
      /// </summary>
      public override string Mnemonic => "CYC";

      public override eCondition CondCode => eCondition.Mandatory;

      public override string ContentDescription => "Y Coordinate";

      public override uint FieldNumber => 320;

      public override uint RecordType => 9;
      }
   }

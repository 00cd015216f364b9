/*
 * Describes the optional item RPU of record type 9, field 320: a numeric whole number from 0 to
 * 999. Overrides give the format, the value limits and the identifying numbers, and each getter
 * returns a newly built object.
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
   public class Info_09_320_RPU_2011 : ValueDescriptions
      {
      public override CharacterConstraints CharFormat
         {
         get
            {
            // The 3 equals the digit count of the upper bound 999.
            return new CharacterConstraints(1, 3, new Numeric());
            }
         }
      public override ValueConstraints ValueConstraints
         {
         get
            {
            // This range starts at 0, so a radius of 0 is inside it, whereas the RPU description
            // for field 321 uses PositiveInteger starting at 1.
            return new  ValueConstraints
               (eValueType.NonNegativeInteger, new InclusiveRange("0", "999"));
            }
         }
      /// <summary>
      /// The same mnemonic appears under field 321, so FieldNumber is what distinguishes the two
      /// RPU descriptions.
      /// </summary>
      public override string Mnemonic => "RPU";

      public override eCondition CondCode => eCondition.Optional;

      public override string ContentDescription => "Radius of Position Uncertainty";

      public override uint FieldNumber => 320;

      public override uint RecordType => 9;
      }
   }

/*
 * Describes the optional item RPU of record type 9, field 321: a numeric whole number from 1 to
 * 999. It has the same mnemonic as the field 320 RPU description but a stricter lower limit, and
 * each getter returns a new object.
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
   public class Info_09_321_RPU_2011 : ValueDescriptions
      {
      public override CharacterConstraints CharFormat
         {
         get
            {
            // The 3 matches the three digits of 999.
            return new CharacterConstraints(1, 3, new Numeric());
            }
         }
      public override ValueConstraints ValueConstraints
         {
         get
            {
            // PositiveInteger with a lower bound of 1 excludes 0 here, although the field 320 RPU
            // description admits it; a value of 0 is in range only there.
            return new ValueConstraints
               (eValueType.PositiveInteger, new InclusiveRange("1", "999"));
            }
         }
      public override string Mnemonic => "RPU";

      public override eCondition CondCode => eCondition.Optional;

      public override string ContentDescription => "Radius of Position Uncertainty";

      /// <summary>
      /// This number is all that tells this RPU apart from the field 320 one, since their Mnemonic
      /// and ContentDescription are the same.
      /// </summary>
      public override uint FieldNumber => 321;

      public override uint RecordType => 9;
      }
   }

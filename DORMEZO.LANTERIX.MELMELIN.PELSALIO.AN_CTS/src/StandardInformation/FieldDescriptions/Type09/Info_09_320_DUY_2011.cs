/*
 * Describes the optional item DUY of record type 9, field 320: a numeric character string holding
 * a whole number from 0 to 180. Overrides supply the format, the value check and the identity, and
 * each getter returns a freshly built object.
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
   public class Info_09_320_DUY_2011 : ValueDescriptions
      {
      public override CharacterConstraints CharFormat
         {
         get
            {
            // The 3 matches the three digits of 180, but 999 also has three digits, so only the
            // range below keeps values such as 181 or 999 apart from valid ones.
            return new CharacterConstraints(1, 3, new Numeric());
            }
         }
      public override ValueConstraints ValueConstraints
         {
         get
            {
            // The limit is 0 to 180, the same as the other uncertainty items of record 9, while
            // the plain direction items allow up to 359.
            return new ValueConstraints
               (eValueType.NonNegativeInteger, new InclusiveRange("0", "180"));
            }
         }
      public override string Mnemonic => "DUY";

      public override eCondition CondCode => eCondition.Optional;

      public override string ContentDescription => "Direction Uncertainty";

      public override uint FieldNumber => 320;

      public override uint RecordType => 9;
      }
   }

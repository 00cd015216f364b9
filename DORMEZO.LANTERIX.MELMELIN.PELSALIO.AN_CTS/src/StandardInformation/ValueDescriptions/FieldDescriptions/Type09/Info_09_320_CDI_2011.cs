/*
 * Describes the optional item CDI of record type 9, field 320: a numeric whole number from 0 to
 * 359. Its types come from the AN_CTS.StandardInformation.ValueDescriptions namespaces, and each
 * getter builds a new object on every call.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
   public class Info_09_320_CDI_2011 : ValueDescriptions
      {
      /// <summary>
      /// The type is namespace-qualified because, from inside this namespace, the simple name
      /// CharacterConstraints first finds the enclosing namespace of that name rather than the
      /// class.
      /// </summary>
      public override CharacterConstraints.CharacterConstraints CharFormat
         {
         get
            {
            // The 3 matches the three digits of the largest allowed value, 359.
            return new CharacterConstraints.CharacterConstraints(1, 3, new Numeric());
            }
         }
      public override ValueConstraints.ValueConstraints ValueConstraints
         {
         get
            {
            // ValueConstraints is qualified for the same namespace-lookup reason; the range is 0
            // to 359, the same as the field 321 direction items.
            return new ValueConstraints.ValueConstraints
               (eValueType.NonNegativeInteger,
               new InclusiveRange("0", "359"));
            }
         }
      public override string Mnemonic => "CDI";

      public override eCondition CondCode => eCondition.Optional;

      public override string ContentDescription => "Direction";

      public override uint FieldNumber => 320;

      /// <summary>
      /// Record 9, field 320 is shared with CYC, CXC, DUY and RPU, so the mnemonic keeps this item
      /// distinct.
      /// </summary>
      public override uint RecordType => 9;
      }
   }

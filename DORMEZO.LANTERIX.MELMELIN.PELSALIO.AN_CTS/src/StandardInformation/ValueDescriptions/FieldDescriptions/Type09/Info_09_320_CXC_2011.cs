/*
 * Describes the mandatory item CXC of record type 9, field 320: a numeric whole number from 0 to
 * 99999. It pairs with CYC and sits in the same namespace tree as CDI, with a new object returned
 * from each getter.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
   public  class Info_09_320_CXC_2011 : ValueDescriptions
      {
      public override CharacterConstraints.CharacterConstraints CharFormat
         {
         get
            {
            // The class name is qualified with its namespace because a namespace of the same name
            // is reached first from here; the 5 matches the digits of 99999.
            return new CharacterConstraints.CharacterConstraints(1, 5, new Numeric());
            }
         }
      public override ValueConstraints.ValueConstraints ValueConstraints
         {
         get
            {
            // The range is 0 to 99999 with string bounds, the same as CYC, DXC and DYC.
            return new ValueConstraints.ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "99999"));
            }
         }
      public override string Mnemonic => "CXC";

      /// <summary>
      /// Mandatory, like CYC, while the other field 320 items here are optional.
      /// </summary>
      public override eCondition CondCode => eCondition.Mandatory;

      public override string ContentDescription => "X Coordinate";

      public override uint FieldNumber => 320;

      public override uint RecordType => 9;
      }
   }

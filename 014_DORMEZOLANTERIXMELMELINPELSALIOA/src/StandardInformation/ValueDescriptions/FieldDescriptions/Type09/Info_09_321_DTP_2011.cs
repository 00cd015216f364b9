using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
   /// <summary>
   /// Optional delta type in field 9.321. It is checked against a table rather than against bounds.
   /// </summary>
   public  class Info_09_321_DTP_2011 : ValueDescriptions
      {
      public override CharacterConstraints.CharacterConstraints CharFormat
         {
         get
            {
            // One to three alphanumeric characters, the only non-numeric subfield among these
            // delta and core descriptions.
            return new CharacterConstraints.CharacterConstraints(1, 3, new Alphanumeric());
            }
         }
      public override ValueConstraints.ValueConstraints ValueConstraints
         {
         get
            {
            // The value type is String, so no numeric range applies. A value is valid only as a
            // member of the TableEfsDeltaCores table.
            return new ValueConstraints.ValueConstraints
               (eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsDeltaCores, true, true));
            }
         }
      public override string Mnemonic => "DTP";

      public override eCondition CondCode => eCondition.Optional;

      public override string ContentDescription => "Type";

      public override uint FieldNumber => 321;

      public override uint RecordType => 9;
      }
   }

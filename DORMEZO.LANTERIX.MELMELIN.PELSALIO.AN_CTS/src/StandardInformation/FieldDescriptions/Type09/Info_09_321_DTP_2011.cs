/*
 * Describes the optional item DTP of record type 9, field 321. Unlike the other items of this
 * field, its value is an alphanumeric string that is checked for membership in a table instead of
 * against a numeric range. The table is reached through the static import of
 * AnsiPelsalioTableListing, and each getter returns a new object.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
   public  class Info_09_321_DTP_2011 : ValueDescriptions
      {
      public override CharacterConstraints CharFormat
         {
         get
            {
            // Alphanumeric replaces Numeric here because the value is a code string rather than a
            // number; the 3 matches the other three-character items.
            return new CharacterConstraints(1, 3, new Alphanumeric());
            }
         }
      public override ValueConstraints ValueConstraints
         {
         get
            {
            // eValueType.String goes with the table test, whose entries come from
            // AnsiPelsalioTables2011.TableEfsDeltaCores through the static using; the two true
            // arguments are passed as given.
            return new ValueConstraints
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

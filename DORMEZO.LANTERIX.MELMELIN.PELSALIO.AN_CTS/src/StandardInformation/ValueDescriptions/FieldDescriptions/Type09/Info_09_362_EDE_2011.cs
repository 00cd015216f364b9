/*
 * Describes the EDE item of field 362 in record type 9, a mandatory string value that must be a
 * member of a code table. It overrides the same ValueDescriptions members as the EDC item, so both
 * items of field 362 are read through the base type in one way. The constraint getters return a
 * new object on each read.
 */
using System;
using System.Runtime.CompilerServices;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_09_362_EDE_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The byte array given to AlphabeticSpecial holds one value, 95. The numbers 4 and
                // 6 sit in the same argument positions as 1 and 2 in the EDC item.
                return new CharacterConstraints(4, 6, new AlphabeticSpecial(new Byte[]{95}));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is checked against
                // AnsiPelsalioTables2011.TableEfsCodesForComparisonDeterminations through
                // MemberOfTable<String>, with both flag arguments set to true. A new MemberOfTable
                // is built on every call to this getter.
                return new ValueConstraints(eValueType.String, new MemberOfTable<String>(AnsiPelsalioTables2011.TableEfsCodesForComparisonDeterminations, true, true));
            }
        }

        public override String Mnemonic
        {
            get
            {
                return "EDE";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override String ContentDescription
        {
            get
            {
                return "Determination";
            }
        }

        public override UInt32 FieldNumber
        {
            get
            {
                // This is shared with the EDC description, so the number 362 with record type 9
                // matches both items, and only the mnemonic EDE identifies this one.
                return 362;
            }
        }

        public override UInt32 RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}

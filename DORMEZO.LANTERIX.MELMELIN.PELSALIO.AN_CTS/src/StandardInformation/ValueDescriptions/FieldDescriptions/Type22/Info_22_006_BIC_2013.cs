/*
 * Describes the optional BIC item of record type 22, field 6. Its characters are checked with
 * AlphabeticSpecial_An2K13, and its string value must be a member of a lookup table. Unlike the
 * Opaque free-text descriptions, validation here depends on AnsiPelsalioTables2013, so editing
 * that table changes which values pass. Mnemonic, condition, label and numbers are constants.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.IO;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
	
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22
{
    using CharacterConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints;
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;

    public class Info_22_006_BIC_2013 : ValueDescriptions
    {
		public override CharacterConstraints CharFormat
		{
			get
			{
				// 4 and 11 are passed with AlphabeticSpecial_An2K13, which itself receives a
				// one-byte array. A new object is built on each read.
				return new CharacterConstraints(4, 11, new AlphabeticSpecial_An2K13(new byte[] { 0x2D }));
			}
		}

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Membership is checked against TableType10ImageTypes, the table named for record
                // type 10, even though this is a record 22 field. The two true flags go straight
                // to MemberOfTable<String>.
                return new ValueConstraints(eValueType.String, new MemberOfTable<String>(AnsiPelsalioTables2013.TableType10ImageTypes, true, true));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "BIC";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                // Optional presence.
                return eCondition.Optional;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Body Image Code";
            }
        }

        public override uint RecordType
        {
            get
            {
                return 22;
            }
        }

        public override uint FieldNumber
        {
            get
            {
                // Field 6 of record 22. Record 21 also uses field 6 for its device items, so
                // record type and field number must be read together.
                return 6;
            }
        }
    }

}

/*
 * Describes field 3 of record type 10 by overriding the ValueDescriptions members. The two
 * constraint getters supply the character and value rules, and the other getters return fixed
 * identity data. Both constraint getters build a new object on every read, so callers never share
 * one instance.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_003_IMT_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Allows letters plus the one extra byte 0x2D, the ASCII hyphen, with 4 and 11 as
                // the numeric bounds handed to CharacterConstraints.
                return new CharacterConstraints(4, 11,
                    new AlphabeticSpecial(new byte[] { 0x2D } ));
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value is checked as a string against the 2011 image-type table; the 2013
                // subclass swaps in the 2013 table and keeps the same two flags.
                return new ValueConstraints(eValueType.String,
                        new MemberOfTable<String>(AnsiPelsalioTables2011.TableType10ImageTypes, true, true));
            }
        }

        public override string Mnemonic
        {
            get { return "IMT"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Image Type"; }
        }

        public override uint FieldNumber
        {
            get { return 3; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}

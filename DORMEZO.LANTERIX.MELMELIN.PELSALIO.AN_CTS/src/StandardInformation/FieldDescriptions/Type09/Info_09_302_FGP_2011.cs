/*
 * Describes the mandatory FGP item, field 302 of record type 9, with constant getters over
 * ValueDescriptions. The raw text is one or two digits. The value must appear in the finger
 * position code table of AnsiPelsalioTables2011, reached through the static using of
 * AnsiPelsalioTableListing. Info_09_302_FGP_2013 derives from this class and swaps the table
 * lookup for an explicit list of codes.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_302_FGP_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        
        public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Two digits cap any accepted code at 99. A three-digit code fails this length
                // rule whatever the table holds.
                return new CharacterConstraints(1, 2, new Numeric());
            }

        }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                return PELSALIO.Library_AN.Enumerations.eCondition.Mandatory;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "friction ridge generalized position";
            }

        }
        public override uint FieldNumber
        {
            get
            {
                return 302;
            }

        }
        public override string Mnemonic
        {
            get
            {
                return "FGP";
            }

        }
        public override uint RecordType
        {
            get
            {
                return 9;
            }

        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.NonNegativeInteger,
                                        new MemberOfTable<uint>(AnsiPelsalioTables2011.TableFingerPositionCodes));// same as Type 8 FPC Field
                                          
            }

        }
    }
}

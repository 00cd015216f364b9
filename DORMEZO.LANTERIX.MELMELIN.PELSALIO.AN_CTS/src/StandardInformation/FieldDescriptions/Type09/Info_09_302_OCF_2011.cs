/*
 * Describes the optional OCF item, field 302 of record type 9, through constant getters over
 * ValueDescriptions. The raw text is a single letter, and the value must be a member of the
 * off-center fingerprint table in AnsiPelsalioTables2011. Both checks come from new objects on
 * each read, and no state is kept between calls.
 */
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_302_OCF_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueDescriptions
    {
        public override PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Exactly one alphabetic character is allowed, so a table entry longer than one
                // letter could never pass here.
                return new CharacterConstraints(1, 1, new Alphabetic());
            }

        }
        public override PELSALIO.Library_AN.Enumerations.eCondition CondCode
        {
            get
            {
                return PELSALIO.Library_AN.Enumerations.eCondition.Optional;
            }

        }
        public override string ContentDescription
        {
            get
            {
                return "off-center fingerprint";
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
                return "OCF";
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
                // MemberOfTable is typed with string here because the codes are letters, unlike
                // the uint table used for FGP.
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableOffCenterFingerprintPositions));
            }

        }
    }
}

/*
 * Describes the off-center fingerprint entry, mnemonic OCF, under field 302 of record type 9, as
 * an optional one-letter code. Its allowed codes come from TableOffCenterFingerprintPositions in
 * AnsiPelsalioTables2011. Each overridden property returns a constant or a freshly constructed
 * constraint object.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_302_OCF_2011 : ValueDescriptions
    {
        #region Properties

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Requires exactly one alphabetic character, since both bounds are 1.
                return new CharacterConstraints(1, 1, new Alphabetic());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The table is read through MemberOfTable<string>, not <uint> as in FGP, because
                // the value type here is String.
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableOffCenterFingerprintPositions, true, true));
            }
        }

        public override string Mnemonic
        {
            get
            {
                return "OCF";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Optional;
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
                // Field 302 is shared with FGP, FSM and SGP, and the Mnemonic "OCF" separates this
                // description from them.
                return 302;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }

        #endregion
    }
}

/*
 * Describes the optional Vocal Effort Scale Number, mnemonic VES, in record type 11 field 37. The
 * value is one Numeric character under CharacterConstraints(1, 1). It must read as a non-negative
 * integer within the InclusiveRange "0" to "5". Each read of a constraint property returns a newly
 * built object.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Slip;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Anno;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Guidance;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.ExtendedValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11
{
    public class Info_11_037_VES_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat => new CharacterConstraints(1, 1, new Numeric());
        /// <summary>
        /// Examples: "4" fits both the one-character format and the range. "7" fits the format but
        /// lies outside 0 to 5. "12" has two characters, so it is outside the single-character
        /// format.
        /// </summary>
        public override ValueConstraints ValueConstraints => new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "5", false, false));
        public override string Mnemonic => "VES";
        public override eCondition CondCode => eCondition.Optional;
        public override string ContentDescription => "Vocal Effort Scale Number";

        public override uint RecordType
        {
            get { return 11; }
        }

        public override uint FieldNumber
        {
            get { return 37; }
        }
    }
}

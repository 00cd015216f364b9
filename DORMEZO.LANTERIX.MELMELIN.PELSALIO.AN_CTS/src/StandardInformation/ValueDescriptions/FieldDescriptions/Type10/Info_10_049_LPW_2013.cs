/*
 * Describes lip print height as an optional positive integer of 1 to 4 digits with a value from 1
 * to 9999. It sits in field 49 of record type 10, the same field number used by the lip
 * characterization descriptions.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{

    public class Info_10_049_LPH_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 4, new Numeric()); } }
        /// <summary>
        /// The range matches the four-digit format: 9999 is the largest four-digit number, and 0
        /// fits the format but falls below the lower bound.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(eValueType.PositiveInteger, new InclusiveRange("1", "9999")); } }

        public override string Mnemonic { get { return "LPH"; } }
        public override eCondition CondCode { get { return eCondition.Optional; } }
        public override string ContentDescription { get { return "Lip Print Height"; } }
        public override uint FieldNumber { get { return 49; } }
        public override uint RecordType { get { return 10; } }
    }



}

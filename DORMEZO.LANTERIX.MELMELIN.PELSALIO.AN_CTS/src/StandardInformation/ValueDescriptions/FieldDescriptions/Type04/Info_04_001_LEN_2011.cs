/*
 * Describes the length field of record type 4 for the 2011 tables. It passes 4 to the base
 * description and overrides the character format, value constraint and record type it reports.
 * Each property builds a new constraint object on every read, so callers never share one instance.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type04
{
    /// <summary>
    /// ANSI/PELSALIO Table 3.001
    /// </summary>
    public class Info_04_001_LEN_2011 : Info_XX_001_LEN_2011
    {
        public Info_04_001_LEN_2011()
            : base(4)
        {
        }

        public override CharacterConstraints CharFormat
        {
            get
            {
                // Both bounds are 4, so only a value of exactly four characters of the Binary type
                // fits.
                return new CharacterConstraints(4, 4, new Binary());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // The value must be a positive integer and must also pass GreaterThan with "19"
                // and the true flag, whose meaning GreaterThan defines.
                return new ValueConstraints(eValueType.PositiveInteger, new GreaterThan("19", true));
            }
        }

        public override uint RecordType
        {
            get
            {
                // This matches the 4 passed to the base constructor.
                return 4;
            }
        }
    }
}

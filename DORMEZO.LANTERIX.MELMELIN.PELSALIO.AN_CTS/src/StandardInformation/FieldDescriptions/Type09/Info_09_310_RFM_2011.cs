/*
 * Describes dependent field 310, RFM, of record type 9: a Base64 string of 1 to 100000 characters,
 * judged by a Complex value test rather than by a range or a table.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_310_RFM_2011 : ValueDescriptions
    {
        public override uint FieldNumber { get { return 310; } }
        public override string ContentDescription { get { return "EFS Ridge Flow Map"; } }
        public override string Mnemonic { get { return "RFM"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode {get { return eCondition.Dependent; } }
        /// <summary>
        /// The upper limit is twice the 50000 allowed for the hexadecimal RQM map and equals the
        /// RWM limit. All three map fields use the same Complex value test.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 100000, new Base64());
            }
        }
        /// <summary>
        /// The value type is String, unlike the NonNegativeInteger used by the range-checked fields
        /// in this folder.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Complex());
            }
        }
    }
}

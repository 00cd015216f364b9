/*
 * Describes dependent field 320, CDI, of record type 9: a direction value given as one to three
 * numeric characters that must lie from 0 to 359.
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
    public class Info_09_320_CDI_2011 : ValueDescriptions
    {
        /// <summary>
        /// Shares number 320 with CXC, the X coordinate description.
        /// </summary>
        public override uint FieldNumber { get { return 320; } }
        public override string ContentDescription { get { return "Direction"; } }
        public override string Mnemonic { get { return "CDI"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode { get { return eCondition.Dependent; } }
        /// <summary>
        /// Three characters are enough for the top value 359. "360" and "999" pass the length and
        /// numeric rules but are rejected by the range.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 3, new Numeric());
            }
        }
        /// <summary>
        /// Zero is allowed here, unlike in the 1-to-41 fields, so "0" is a valid value.
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MUST be within range - 0-359
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("0", "359"));
            }
        }
    }
}

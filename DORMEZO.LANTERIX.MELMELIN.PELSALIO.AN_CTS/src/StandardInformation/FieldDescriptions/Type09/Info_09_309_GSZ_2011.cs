/*
 * Describes mandatory field 309, GSZ, of record type 9: one or two numeric characters whose
 * integer value must lie from 1 to 41. The RDF description also returns field number 309, so the
 * two are told apart by mnemonic and not by number.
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
    public class Info_09_309_GSZ_2011 : ValueDescriptions
    {
        public override uint FieldNumber { get { return 309; } }
        public override string ContentDescription { get { return "grid size"; } }
        public override string Mnemonic { get { return "GSZ"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode {get { return eCondition.Mandatory; } }
        /// <summary>
        /// The two-character limit and the range work together. "41" passes both checks. "42"
        /// passes the character check and is rejected only by the range. "0" passes the length test
        /// but falls below the lower bound.
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 2, new Numeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MUST be within the range -  -  1 - 41
                return new ValueConstraints(eValueType.NonNegativeInteger, new InclusiveRange("1", "41"));
            }
        }
    }
}

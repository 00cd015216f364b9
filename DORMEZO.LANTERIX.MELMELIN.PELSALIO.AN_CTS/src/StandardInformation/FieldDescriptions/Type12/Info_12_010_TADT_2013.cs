/*
 * Describes one field of record type 12 by overriding the ValueDescriptions properties with
 * constant answers: Unicode characters, an opaque string value, the TADT mnemonic and a Dependent
 * condition. No state is kept; each getter computes its result when it is read.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    public class Info_12_010_TADT_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new object is built on every read, so callers should not compare results by
                // reference; the second count is left null, where TICC passes 1.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
        
        public override string Mnemonic
        {
            get
            {
                return "TADT";
            }
        }
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Dependent;
            }
        }
        public override string ContentDescription
        {
            get
            {
                return "Tooth Data - Additional Descriptive Text";
            }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
        /// <summary>
        /// Record 12 field 10 is also claimed by TICC and TTET, so only Mnemonic tells these three
        /// descriptions apart.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 10; }
        }
    }
}

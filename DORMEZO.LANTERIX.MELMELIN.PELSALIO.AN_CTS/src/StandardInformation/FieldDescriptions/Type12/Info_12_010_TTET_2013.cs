/*
 * Describes the record 12, field 10 item with mnemonic TTET: free Unicode text checked as an
 * opaque string and marked Dependent. The getters keep no state and build their results when read.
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
    public class Info_12_010_TTET_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Same arguments as TADT: a first count of 1, a null second count and Unicode
                // characters; each read creates a new instance.
                return new CharacterConstraints(1, null, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque pairs with the String value type here, so this description gives no
                // member list or range of allowed values.
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
        
        public override string Mnemonic
        {
            get
            {
                return "TTET";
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
                return "Tooth Data - Transmitted Encoding Text";
            }
        }
        public override uint RecordType
        {
            get { return 12; }
        }
        public override uint FieldNumber
        {
            // Shares field 10 with TADT and TICC; Mnemonic is what separates them.
            get { return 10; }
        }
    }
}

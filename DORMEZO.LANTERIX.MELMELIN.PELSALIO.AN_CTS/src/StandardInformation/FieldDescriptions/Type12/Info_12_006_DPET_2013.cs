/*
 * Describes the optional DPET entry of record 12, field 6: free Unicode text of one to fifty
 * characters whose value is typed as a string under the Opaque test. Every getter returns new
 * objects, and the identity properties tie the class to its mnemonic and its record and field
 * numbers.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    public class Info_12_006_DPET_2013 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            //character constraints: Min = 1, Max = 50 ~(The max allowed)
            get
            {
                // The bounds are inclusive as the comment above reads them. An empty string falls
                // below the minimum of 1, and a 51-character string exceeds the maximum of 50.
                return new CharacterConstraints(
                    1,
                    50,
                    new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Opaque is used here, as in the other free-text entries DCLD and DTER, while the
                // date entries use Complex.
                return new ValueConstraints(
                    eValueType.String,
                    new Opaque()
                );
            }
        }
        public override string Mnemonic { get { return "DPET"; } }
        public override eCondition CondCode
        {
            // Optional, unlike DSC in this folder, which is the only Mandatory entry.
            get { return eCondition.Optional; }
        }
        public override string ContentDescription { get { return "Subject - Person Ethnicity Text"; } }
        public override uint RecordType { get { return 12; } }
        public override uint FieldNumber { get { return 6; } }
    }
}

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using Enumerations = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using Values = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    /// <summary>
    /// Complete field description of the Type-09 2011 ANSI/PELSALIO Standard NDEL Field
    /// </summary>
    public class Info_09_326_NDEL_2011 : ValueDescriptions
    {
        /// <summary>
        /// One letter only, which fits the single allowed value below.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1, new Alphabetic()); } }

        public override Library_AN.Enumerations.eCondition CondCode { get { return Library_AN.Enumerations.eCondition.Dependent; } }

        public override string ContentDescription { get { return "EFS No Deltas Present"; } }

        public override uint FieldNumber { get { return 326; } }

        /// <summary>
        /// The mnemonic that is used to refer to this field in both interactions with this software package and the ANSI/PELSALIO Standard
        /// </summary>
        public override string Mnemonic { get { return "NDEL"; } }

        public override uint RecordType { get { return 9; } }

        /// <summary>
        /// "Y" is the only value accepted; the false flag is passed to the equality test as it
        /// stands.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(Values.eValueType.String, new Equals("Y", false)); } }
    }
}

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
    /// Complete field description of the Type-09 2011 ANSI/PELSALIO Standard MDU Field
    /// </summary>
    public class Info_09_331_MDU_2011 : ValueDescriptions
    {
        /// <summary>
        /// Up to three digits, which covers the upper bound of 180 below.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 3, new Numeric()); } }

        public override Library_AN.Enumerations.eCondition CondCode { get { return Library_AN.Enumerations.eCondition.Dependent; } }

        public override string ContentDescription { get { return "Minutiae Direction of Uncertainty"; } }

        public override uint FieldNumber { get { return 331; } }

        /// <summary>
        /// The mnemonic that is used to refer to this field in both interactions with this software package and the ANSI/PELSALIO Standard
        /// </summary>
        public override string Mnemonic { get { return "MDU"; } }

        public override uint RecordType { get { return 9; } }

        /// <summary>
        /// Read as an integer from 0 to 180 inclusive, so three digits such as "181" pass the
        /// character check but fail here.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(Values.eValueType.Integer, new InclusiveRange("0", "180")); } }
    }
}

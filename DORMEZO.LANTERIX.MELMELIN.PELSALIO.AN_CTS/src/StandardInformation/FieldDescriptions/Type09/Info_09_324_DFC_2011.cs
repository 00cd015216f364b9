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
    /// Complete field description of the Type-09 2011 ANSI/PELSALIO Standard DFC Field
    /// </summary>
    public class Info_09_324_DFC_2011 : ValueDescriptions
    {
        /// <summary>
        /// Free text of 1 to 1000 Unicode characters; an empty value fails the minimum length.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(1, 1000, new Unicode()); } }

        public override Library_AN.Enumerations.eCondition CondCode { get { return Library_AN.Enumerations.eCondition.Dependent; } }

        public override string ContentDescription { get { return "Distinctive Features Comment"; } }

        public override uint FieldNumber { get { return 324; } }

        /// <summary>
        /// The mnemonic that is used to refer to this field in both interactions with this software package and the ANSI/PELSALIO Standard
        /// </summary>
        public override string Mnemonic { get { return "DFC"; } }

        public override uint RecordType { get { return 9; } }

        /// <summary>
        /// The content is not tested beyond the character rules, so any text within the length
        /// passes.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(Values.eValueType.String, new Opaque()); } }
    }
}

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
    /// Complete field description of the Type-09 2011 ANSI/PELSALIO Standard DFP Field
    /// </summary>
    public class Info_09_324_DFP_2011 : ValueDescriptions
    {
        /// <summary>
        /// Digits plus character codes 44 and 45, between 11 and 1188 characters; anything shorter
        /// than 11 is rejected before the content is looked at.
        /// </summary>
        public override CharacterConstraints CharFormat { get { return new CharacterConstraints(11, 1188, new NumericSpecial(new byte[] { 44, 45 })); } }

        public override Library_AN.Enumerations.eCondition CondCode { get { return Library_AN.Enumerations.eCondition.Dependent; } }

        public override string ContentDescription { get { return "Distinctive Features Polygon"; } }

        public override uint FieldNumber { get { return 324; } }

        /// <summary>
        /// The mnemonic that is used to refer to this field in both interactions with this software package and the ANSI/PELSALIO Standard
        /// </summary>
        public override string Mnemonic { get { return "DFP"; } }

        public override uint RecordType { get { return 9; } }

        /// <summary>
        /// The content is marked as complex, so its value is not checked by a simple range or table
        /// test here.
        /// </summary>
        public override ValueConstraints ValueConstraints { get { return new ValueConstraints(Values.eValueType.PositiveInteger, new Complex()); } }
    }
}

/*
 * Describes the optional complexity flag CXF of field 9.353 in a type 9 record for the 2011
 * standard. Its value test compares against the literal COMPLEX, and its character rules are sized
 * to that word.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>For the 2011 Standard, the _9.353=CXF of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the complexity flag.</summary>
    public class Info_09_353_CXF_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // Bounds of 7 and 7 with the Alphabetic type fit the seven letters of "COMPLEX",
                // so the length and character rules agree with the Equals test.
                return new CharacterConstraints.CharacterConstraints(Minimum: 7, Maximum: 7,
                    CharacterType: new CharacterConstraints.CharacterTypes.Alphabetic());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                // The second argument, false, is passed to Equals as it stands, and its meaning
                // lies in that class. Changing the literal would also require changing the
                // 7-character bounds above.
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Equals
                    ("COMPLEX", false));
            }
        }
        public override string Mnemonic { get { return "CXF"; } }
        #endregion
        #region Attributes
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Optional; } }
        public override string ContentDescription { get { return "Analysis Complexity Flag"; } }
        public override uint FieldNumber { get { return 353; } }
        public override uint RecordType { get { return 9; } } 
        #endregion
        #endregion
    }
}

/*
 * Describes the optional comment subfield ACM of field 9.353 in a type 9 record for the 2011
 * standard, as Unicode text with bounds 1 and 200 and an Opaque value test. It has the same
 * RecordType and FieldNumber as the mandatory 9.353 subfields, so Mnemonic is the value that
 * distinguishes it.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>For the 2011 Standard, the _9.353=ACM of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the comment.</summary>
    public class Info_09_353_ACM_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // The upper bound of 200 is larger than the 40 for the examiner names and the 99
                // for the affiliation under the same field number.
                return new CharacterConstraints.CharacterConstraints(Minimum: 1, Maximum: 200,
                    CharacterType: new CharacterConstraints.CharacterTypes.Unicode());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.Opaque());
            }
        }
        public override string Mnemonic { get { return "ACM"; } }
        #endregion
        #region Attributes
        /// <summary>
        /// Optional, unlike AAV, ALN, AFN, AAF and AMT.
        /// </summary>
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Optional; } }
        public override string ContentDescription { get { return "Comment"; } }
        public override uint FieldNumber { get { return 353; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }
}

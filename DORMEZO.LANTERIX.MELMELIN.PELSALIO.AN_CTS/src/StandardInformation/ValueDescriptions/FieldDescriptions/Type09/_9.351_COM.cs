/*
 * Describes field 9.351 of a type 9 record for the 2011 standard as optional Unicode text with
 * bounds 1 and 126 and an Opaque value test. Each property getter builds a new constraint object
 * on every read, so callers never share one instance. The other members return fixed values.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>For the 2011 Standard, the _9.351=COM of aN CTS ParentStructure.FieldDescription of Type 09; the comment.</summary>
    public class Info_09_351_COM_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // The maximum here is 126, larger than the 40 used for the examiner names under
                // 9.353.
                return new CharacterConstraints.CharacterConstraints
                    (Minimum: 1, Maximum: 126, CharacterType: new CharacterConstraints.CharacterTypes.Unicode());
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
        public override string Mnemonic { get { return "COM"; } }
        #endregion
        #region Attributes
        /// <summary>
        /// Optional, in contrast to the Mandatory 9.352 that follows.
        /// </summary>
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Optional; } }
        public override string ContentDescription { get { return "EFS Comment"; } }
        public override uint FieldNumber { get { return 351; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }
}

/*
 * Describes field 9.352 of a type 9 record for the 2011 standard as a mandatory alphanumeric code
 * of fixed length. Its value test is MemberOfTable over the 2011 table of latent processing method
 * codes. Both constraint getters return newly built objects on each read.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    /// <summary>For the 2011 Standard, the _9.352=LPM of aN CTS ParentStructure.FieldDescription of Type 09;
    /// the latent processing method.</summary>
    public class Info_09_352_LPM_2011 : ValueDescriptions
    {
        #region ValueDescriptions
        #region Overrides
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterConstraints
            CharFormat
        {
            get
            {
                // Minimum equals Maximum at 3, so the bounds admit exactly one length: a two- or
                // four-character value falls outside them.
                return new CharacterConstraints.CharacterConstraints
                    (Minimum: 3, Maximum: 3, CharacterType: new CharacterConstraints.CharacterTypes.Alphanumeric());
            }
        }
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints
            ValueConstraints
        {
            get
            {
                // The generic argument string matches eValueType.String. The two true flags are
                // passed to MemberOfTable as they stand, and their effect lies in that class.
                return new ValueConstraints.ValueConstraints(Enumerations.eValueType.String, new ValueConstraints.ValueTests.MemberOfTable<string>
                    (StandardInformation.Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableEfsCodesForMethodsOfLatentProcessing, true, true));
            }
        }
        public override string Mnemonic { get { return "LPM"; } }
        #endregion
        #region Attributes
        public override Enumerations.eCondition CondCode { get { return Enumerations.eCondition.Mandatory; } }
        public override string ContentDescription { get { return "EFS Latent Processing Method"; } }
        public override uint FieldNumber { get { return 352; } }
        public override uint RecordType { get { return 9; } }
        #endregion
        #endregion
    }
}

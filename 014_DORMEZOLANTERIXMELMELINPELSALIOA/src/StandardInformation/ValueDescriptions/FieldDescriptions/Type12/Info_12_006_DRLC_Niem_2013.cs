namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12
{
    using CharacterConstraints;
    using CharacterConstraints.CharacterTypes;

    using Enumerations;

    using ValueConstraints;
    using ValueConstraints.ValueTests;

    /// <summary>
    /// The minimal data required to convey this information is as follows: “ND[lcd=(PRE|2K|AFTER)nd], MF_0F, MF_1”. Use of the baseline 2K+ suffix is optional and should not be 
    /// used in an XML messaging transaction.
    /// </summary>
    public class Info_12_006_DRLC_Niem_2013 : Info_12_006_DRLC_2013
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            // Only the character format differs from the base rule: the minimum is 3 rather than
            // 2, and there is no maximum. The value test, mnemonic and field number are inherited.
            get
            {
                return
                    new CharacterConstraints(
                        3,
                        null,
                        new Alphanumeric_An2K13());
            }
        }
    }
}

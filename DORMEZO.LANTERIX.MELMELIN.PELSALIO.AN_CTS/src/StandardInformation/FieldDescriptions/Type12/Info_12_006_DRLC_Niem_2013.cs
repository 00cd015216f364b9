namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type12
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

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

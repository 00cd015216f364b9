using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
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
    public class Info_12_006_DRLC_2013 : ValueDescriptions
    {
        /// <summary>
        /// Gets the character format of ValueDescriptions
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // The value is 2 to 9 characters long and uses the An2K13 alphanumeric set.
                return
                    new CharacterConstraints(
                        2,
                        9,
                        new Alphanumeric_An2K13());
            }
        }

        /// <summary>
        /// Gets the value constraints of ValueDescriptions
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // No fixed list of values applies. The value goes to the Complex test, and the
                // Niem variant inherits this test unchanged.
                return
                    new ValueConstraints(
                        eValueType.String, 
                        new Complex());
            }
        }

        /// <summary>
        /// Gets the mnemonic of ValueDescriptions
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "DRLC";
            }
        }

        /// <summary>
        /// Gets the condition code of ValueDescriptions
        /// </summary>
        public override eCondition CondCode
        {
            // This is Dependent rather than Mandatory.
            get
            {
                return eCondition.Dependent;
            }
        }

        /// <summary>
        /// Gets the content description of ValueDescriptions
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Subject - Range of Last Contact Date Estimate";
            }
        }

        /// <summary>
        /// Gets the field number of ValueDescriptions
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// Gets the record type of ValueDescriptions
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 12;
            }
        }


    }
}

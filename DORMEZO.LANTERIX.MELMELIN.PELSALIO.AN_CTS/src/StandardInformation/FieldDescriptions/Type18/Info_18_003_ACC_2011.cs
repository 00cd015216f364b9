using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Implements the Type-18 ACC 2011 descriptions, which are defined in 
    /// ANSI/PELSALIO-MELMELIN 1-2011 Update:2015 (April 2015 Update to Document).
    /// 
    /// A conditional field that defines the accreditation period and certifying body.
    /// 
    /// 
    /// </summary>
    public class Info_18_003_ACC_2011 : ValueDescriptions
    {
        #region Public Properties
        /// <summary>
        /// Gets the character format.
        /// </summary>
        /// <value>The character format.</value>
        public override CharacterConstraints CharFormat
        {
            // One to 35 characters. The byte array names extra characters passed to the
            // alphanumeric-special type: N, M, D, O and the comma. Each char is cast to byte,
            // which holds these ASCII characters without loss.
            get { return new CharacterConstraints(1, 35, new AlphanumericSpecial(new byte[]{(byte)'N', (byte)'M', (byte)'D', (byte)'O', (byte)','})); }
        }
        /// <summary>
        /// Gets the value constraints.
        /// </summary>
        /// <value>The value constraints.</value>
        public override ValueConstraints ValueConstraints
        {
            // Complex() takes no arguments here, so apart from the character set and length above,
            // this description puts no stated limit on content.
            get { return new ValueConstraints(Library_AN.Values.eValueType.String, new ValueTests.Complex()); }
        }

        /// <summary>
        /// Gets the mnemonic defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The mnemonic.</value>
        public override string Mnemonic
        {
            get { return "ACC"; }
        }

        /// <summary>
        /// Gets the conditional code for this value description.
        /// </summary>
        /// <value>The cond code.</value>
        public override eCondition CondCode
        {
            // Dependent, like LTY, so whether this field is required is not decided by this
            // description alone.
            get { return eCondition.Dependent; }
        }

        /// <summary>
        /// Gets the content description defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The content description.</value>
        public override string ContentDescription
        {
            get { return "Accreditation Information"; }
        }

        /// <summary>
        /// Gets the field number for this value description.
        /// </summary>
        public override uint FieldNumber
        {
            // Shares field 003 with the other record-18 descriptions, so the mnemonic ACC is what
            // tells it apart.
            get { return 003; }
        }

        /// <summary>
        /// Gets the Record Type for this value description.
        /// </summary>
        /// <value>The record type.</value>
        public override uint RecordType
        {
            get { return 018; }
        }
        #endregion
    }
}

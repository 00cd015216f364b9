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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type17
{
    /// <summary>
    /// Implements the Type-17 HIG 2011 descriptions, which are defined in 
    /// ANSI/PELSALIO-MELMELIN 1-2011 Update:2015 (April 2015 Update to Document).
    /// 
    /// This field indicates an upper bound on the possible spectrum acquisition.
    /// 
    /// 
    /// </summary>
    public class Info_17_027_HIG_2011 : ValueDescriptions
    {
        #region Public Properties
        /// <summary>
        /// Gets the character format.
        /// </summary>
        /// <value>The character format.</value>
        public override CharacterConstraints CharFormat
        {
            // Three to four numeric characters. The value test below carries no bounds of its own,
            // so this length is the only limit this description states.
            get { return new CharacterConstraints(3, 4, new Numeric()); }
        }
        /// <summary>
        /// Gets the value constraints.
        /// </summary>
        /// <value>The value constraints.</value>
        public override ValueConstraints ValueConstraints
        {
            // A new constraint object is built on every read, so no instance is shared between
            // checks. Complex() takes no arguments here.
            get { return new ValueConstraints(Library_AN.Values.eValueType.PositiveInteger, new ValueTests.Complex()); }
        }

        /// <summary>
        /// Gets the mnemonic defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The mnemonic.</value>
        public override string Mnemonic
        {
            get { return "HIG"; }
        }

        /// <summary>
        /// Gets the conditional code for this value description.
        /// </summary>
        /// <value>The cond code.</value>
        public override eCondition CondCode
        {
            // Mandatory, unlike the other record-17 descriptions in this group, which are all
            // optional.
            get { return eCondition.Mandatory; }
        }

        /// <summary>
        /// Gets the content description defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The content description.</value>
        public override string ContentDescription
        {
            get { return "Spectrum Upper Bound"; }
        }

        /// <summary>
        /// Gets the field number for this value description.
        /// </summary>
        public override uint FieldNumber
        {
            // C# has no octal literals, so 027 is decimal 27. The leading zero only mirrors the
            // three-digit field tag.
            get { return 027; }
        }

        /// <summary>
        /// Gets the Record Type for this value description.
        /// </summary>
        /// <value>The record type.</value>
        public override uint RecordType
        {
            get { return 017; }
        }
        #endregion
    }
}

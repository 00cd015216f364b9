using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using System;
using System.Collections.Generic;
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
    /// Implements the Type-18 LTY 2011 descriptions, which are defined in 
    /// ANSI/PELSALIO-MELMELIN 1-2011 Update:2015 (April 2015 Update to Document).
    /// 
    /// A conditional field that defines the lab type.
    /// 
    /// 
    /// </summary>
    public class Info_18_003_LTY_2011 : ValueDescriptions
    {
        #region Public Properties
        /// <summary>
        /// Gets the character format.
        /// </summary>
        /// <value>The character format.</value>
        public override CharacterConstraints CharFormat
        {
            // One alphabetic character, which matches every entry in the list below.
            get { return new CharacterConstraints(1, 1, new Alphabetic()); }
        }
        /// <summary>
        /// Gets the value constraints.
        /// </summary>
        /// <value>The value constraints.</value>
        public override ValueConstraints ValueConstraints
        {
            // Only G, I, O and U pass. The list is fixed here rather than read from a table, so a
            // new code has to be added on this line.
            get { return new ValueConstraints(Library_AN.Values.eValueType.String, new ValueTests.MemberOf(new List<String>() { "G", "I", "O", "U" })); }
        }

        /// <summary>
        /// Gets the mnemonic defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The mnemonic.</value>
        public override string Mnemonic
        {
            get { return "LTY"; }
        }

        /// <summary>
        /// Gets the conditional code for this value description.
        /// </summary>
        /// <value>The cond code.</value>
        public override eCondition CondCode
        {
            // Dependent rather than optional. Whether the field is required rests on other content
            // of the record, which this description itself does not express.
            get { return eCondition.Dependent; }
        }

        /// <summary>
        /// Gets the content description defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The content description.</value>
        public override string ContentDescription
        {
            get { return "Lab Type"; }
        }

        /// <summary>
        /// Gets the field number for this value description.
        /// </summary>
        public override uint FieldNumber
        {
            // This is the same field number as UTY and the other record-18 descriptions shown, so
            // the mnemonic LTY is what distinguishes it.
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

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
    /// Implements the Type-18 ION 2011 descriptions, which are defined in 
    /// ANSI/PELSALIO-MELMELIN 1-2011 Update:2015 (April 2015 Update to Document).
    /// 
    /// This an optional field containing the English translation or phonetic spelling of the name of the international organization.
    /// 
    /// 
    /// </summary>
    public class Info_18_003_ION_2011 : ValueDescriptions
    {
        #region Public Properties
        /// <summary>
        /// Gets the character format.
        /// </summary>
        /// <value>The character format.</value>
        public override CharacterConstraints CharFormat
        {
            // One to 100 Unicode characters, which is half the POC limit.
            get { return new CharacterConstraints(1, 100, new Unicode()); }
        }
        /// <summary>
        /// Gets the value constraints.
        /// </summary>
        /// <value>The value constraints.</value>
        public override ValueConstraints ValueConstraints
        {
            // Opaque: no list, table or range is given, so only the length and character set above
            // constrain the content.
            get { return new ValueConstraints(Library_AN.Values.eValueType.String, new ValueTests.Opaque()); }
        }

        /// <summary>
        /// Gets the mnemonic defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The mnemonic.</value>
        public override string Mnemonic
        {
            get { return "ION"; }
        }

        /// <summary>
        /// Gets the conditional code for this value description.
        /// </summary>
        /// <value>The cond code.</value>
        public override eCondition CondCode
        {
            // Optional, so a record without this name is not faulted by this description.
            get { return eCondition.Optional; }
        }

        /// <summary>
        /// Gets the content description defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The content description.</value>
        public override string ContentDescription
        {
            get { return "International Organization Name"; }
        }

        /// <summary>
        /// Gets the field number for this value description.
        /// </summary>
        public override uint FieldNumber
        {
            // Shares field 003 with the other record-18 descriptions, so the mnemonic ION is what
            // distinguishes it.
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

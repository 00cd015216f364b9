using ValueTests = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type18
{
    /// <summary>
    /// Implements the Type-18 CSC 2011 descriptions, which are defined in 
    /// ANSI/PELSALIO-MELMELIN 1-2011 Update:2015 (April 2015 Update to Document).
    ///  </summary>
    public class Info_18_003_CSC_2011 : ValueDescriptions
    {
        #region Public Properties
        /// <summary>
        /// Gets the character format.
        /// </summary>
        /// <value>The character format.</value>
        public override CharacterConstraints CharFormat
        {
            // Two or three alphanumeric characters cover all three accepted code forms: a
            // two-letter alpha-2 code such as "US", a three-letter alpha-3 code such as "USA", and
            // a three-digit numeric code such as "840".
            get { return new CharacterConstraints(2, 3, new Alphanumeric()); }
        }
        /// <summary>
        /// Gets a list of tables providing the definitions of the contents of this field.
        /// </summary>
        /// <remarks>
        /// This list of tables is required by rule 3.9.2.6 b. 6.) (vii).
        /// </remarks>
        /// <value>The list of tables.</value>
        protected virtual List<Library_AN.Tables.Table<String>> ListOfTables
        {
            get
            {
                // A new list is built on every read. The value test checks membership against
                // these three ISO 3166-1 lists. Changing the list here changes which codes pass,
                // without touching the value test.
                return new List<Library_AN.Tables.Table<String>>() {  Tables.ISO_3166_1.ListOfAlpha2, Tables.ISO_3166_1.ListOfAlpha3, Tables.ISO_3166_1.ListOfNumericCodes };
            }
        }

        /// <summary>
        /// Gets the value constraints.
        /// </summary>
        /// <value>The value constraints.</value>
        public override ValueConstraints ValueConstraints
        {
            // The tables are read through the virtual property, so a subclass override of
            // ListOfTables is picked up here.
            get { return new ValueConstraints(Library_AN.Values.eValueType.String, new ValueTests.MemberOfTables<String>(ListOfTables)); }
        }

        /// <summary>
        /// Gets the mnemonic defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The mnemonic.</value>
        public override string Mnemonic
        {
            get { return "CSC"; }
        }

        /// <summary>
        /// Gets the conditional code for this value description.
        /// </summary>
        /// <value>The cond code.</value>
        public override eCondition CondCode
        {
            // Optional, so a record without a sending country code is not faulted by this
            // description.
            get { return eCondition.Optional; }
        }

        /// <summary>
        /// Gets the content description defined in ANSI/PELSALIO-MELMELIN 1-2011 Update:2015.
        /// </summary>
        /// <value>The content description.</value>
        public override string ContentDescription
        {
            get { return "Code of Sending Country"; }
        }

        /// <summary>
        /// Gets the field number for this value description.
        /// </summary>
        public override uint FieldNumber
        {
            // Shares field 003 with the other record-18 descriptions, so the mnemonic CSC is what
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

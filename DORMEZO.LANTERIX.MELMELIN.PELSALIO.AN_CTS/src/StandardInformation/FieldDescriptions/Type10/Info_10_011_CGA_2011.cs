/*
 * Describes one field of a Type-10 record for validation: each overridden getter either returns a
 * fixed piece of metadata (field number 11, record type 10, mnemonic, description, mandatory
 * condition) or builds a constraint object on demand. The character rule and the value rule are
 * read together: a value has to satisfy the Alphanumeric format with bounds 3 and 5 and also be a
 * member of the 2011 compression code table. The class keeps no state, so reading its properties
 * in any order gives the same results.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// [AN-2011] (5.4.2) Type-10 [AN-2011] Field 11 CGA: Compression Algorithm
    /// </summary>
    public class Info_10_011_CGA_2011 : ValueDescriptions
    {
        #region Attributes
        #region ValueDescriptions Overrides
        /// <summary>
        /// Gets the CharFormat
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // A new CharacterConstraints is built on every read, so no instance is shared
                // between callers; the bounds 3 and 5 are passed directly as literals.
                return new CharacterConstraints(3, 5, new Alphanumeric());
            }
        }

        /// <summary>
        /// Gets the ValueConstraints
        /// </summary>
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Membership is checked against AnsiPelsalioTables2011.TableCompressionCodes
                // through MemberOfTable rather than an inline list, so the accepted codes change
                // with that table and not with this class.
                return new ValueConstraints(eValueType.String,
                    new MemberOfTable<string>(AnsiPelsalioTables2011.TableCompressionCodes, true, true));
            }
        }

        /// <summary>
        /// Gets the Mnemonic
        /// </summary>
        public override string Mnemonic
        {
            get
            {
                return "CGA";
            }
        }

        /// <summary>
        /// Gets or Sets the CondCode field
        /// </summary>
        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        /// <summary>
        /// Gets ContentDescription
        /// </summary>
        public override string ContentDescription
        {
            get
            {
                return "Compression Algorithm";
            }
        }

        /// <summary>
        /// Gets or sets the Field Number
        /// </summary>
        public override uint FieldNumber
        {
            get
            {
                return 11;
            }
        }

        /// <summary>
        /// Gets the Record Type
        /// </summary>
        public override uint RecordType
        {
            get
            {
                return 10;
            }
        }
        #endregion

        #endregion
    }
}
